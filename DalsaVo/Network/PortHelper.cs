/*
 * Reports whether a local port already has an active TCP or UDP listener, on any local address.
 */
using System.Net.NetworkInformation;
using System.Net;
namespace DalsaVo.Network
{
    public class PortHelper
    { 

        /// <summary>
        /// Only listening endpoints are checked, not established TCP connections. Any PortType
        /// other than TCP checks the UDP listeners.
        /// </summary>
        public static bool portInUse(int port,PortType type)
        {
            bool inUse = false;

            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            IPEndPoint[] ipEndPoints=null; 
            if (type == PortType.TCP)
            {
                ipEndPoints= ipGlobalProperties.GetActiveTcpListeners();
            }
            else
            {
                ipEndPoints = ipGlobalProperties.GetActiveUdpListeners();
            }

            foreach (IPEndPoint endPoint in ipEndPoints)
            {
                if (endPoint.Port == port)
                {
                    inUse = true;
                    break;
                }
            }
            ipEndPoints = null;
            ipGlobalProperties = null;
            return inUse;
        }
    }
}
