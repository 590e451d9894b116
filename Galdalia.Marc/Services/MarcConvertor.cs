/*
 * Declares an empty public class with no members or behaviour.
 */
using Galdalia.Marc.Model;

namespace Galdalia.Marc.Services
{
    public class MarcConvertor
    {
    }
}
