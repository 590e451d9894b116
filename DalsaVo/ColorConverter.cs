/*
 * Converts between Color values and six-digit RRGGBB hex text. The two static methods are inverses
 * for the red, green and blue channels, and alpha is dropped on the way out.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;

namespace DalsaVo
{
    public class ColorConverter
    {
        /// <summary>
        /// 将16进制字符串转换为Color对象
        /// </summary>
        /// <param name="value">RRGGBB 格式</param>
        /// <returns></returns>
        public static Color stringToColor(string value)
        {
            // Any input that is not exactly six characters maps to white instead of throwing.
            if (string.IsNullOrWhiteSpace(value) || value.Length != 6)
            {
                return Color.White;
            }

            // Base-16 parsing accepts the "0x" prefix, so "FF8000" gives r=255, g=128, b=0.
            // Non-hex characters still throw.
            int r = Convert.ToInt32("0x" + value.Substring(0, 2), 16); //将RR位转换成整数              
            int g = Convert.ToInt32("0x" + value.Substring(2, 2), 16); //将GG位转换成整数
            int b = Convert.ToInt32("0x" + value.Substring(4, 2), 16); //将BB位转换成整数
            return Color.FromArgb(r, g, b);
        }
        /// <summary>
        /// 将Color对象转换为16进制字符串
        /// </summary>
        /// <param name="color"></param>
        /// <returns>FFFFFF 格式</returns>
        public static string colorToString(Color color)
        {
            StringBuilder sb = new StringBuilder();
            // "X" gives uppercase hex without padding, so R=10 becomes "A" and then "0A", which
            // keeps the result six characters long.
            string R = color.R.ToString("X").PadLeft(2, '0');
            string G = color.G.ToString("X").PadLeft(2, '0');
            string B = color.B.ToString("X").PadLeft(2, '0');
            sb.Append(R).Append(G).Append(B);

            return sb.ToString();
        }
    }
}
