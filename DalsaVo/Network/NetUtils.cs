/*
 * Finds this machine's IPv4 address. It prefers an active wired Ethernet interface and then falls
 * back to Wi-Fi. It returns an empty string when neither has one.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;
namespace DalsaVo.Network
{
    public class NetUtils
    {
        /// <summary>  
        /// 获得IPV4地址  
        /// </summary>  
        /// <returns></returns>  
        public static string getIpV4()
        {
            string strIP = GetLocalIPv4(NetworkInterfaceType.Ethernet);//有线宽带  
            if (string.IsNullOrWhiteSpace(strIP))
            {
                strIP= GetLocalIPv4(NetworkInterfaceType.Wireless80211);//无线宽带 

            } 
            return strIP;

        }

        private static string GetLocalIPv4(NetworkInterfaceType type)
        {
            foreach (NetworkInterface item in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Interfaces that are not up are skipped. The first IPv4 address on the first
                // matching interface wins, in the order the system enumerates them.
                if (item.NetworkInterfaceType == type && item.OperationalStatus == OperationalStatus.Up)
                {
                    foreach (UnicastIPAddressInformation ip in item.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            return ip.Address.ToString();
                        }
                    }
                }
            }
            return string.Empty;
        } 
         
    }
}
