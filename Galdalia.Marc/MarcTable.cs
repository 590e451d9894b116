/*
 * Pairs a list of column mappings with rows stored as dictionaries; both lists are created once
 * and cannot be replaced.
 */
using System.Collections.Generic;

namespace Galdalia.Marc
{
    public class MarcTable
    {
        public MarcTable()
        {
            columns = new List<MarcFieldMapping>();
            values = new List<Dictionary<string, object>>();
        }
        public List<MarcFieldMapping> columns { get; private set; }
        public List<Dictionary<string, object>> values { get; private set; }

    }
}
