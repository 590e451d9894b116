/*
 * Lists the two transport kinds, TCP and UDP.
 */
namespace DalsaVo.Network
{
    public enum PortType
    {
        TCP,UDP
    }
}
