/*
 * Turns date text and packed BCD byte runs into DateTime values or formatted strings. Each parser
 * catches every failure and returns a fallback instead of throwing. For ISO text the fallback is
 * an empty string. For BCD input it is the current time, so a caller cannot tell a bad date from a
 * valid one that happens to equal now.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection.Emit;
namespace DalsaVo
{
    public class DateHandler
    {
        /// <summary>
        /// 解析ISO8601 里的时间
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string getDateFromISO8601(string data)
        {
            try
            {
                // Parsing follows DateTime.Parse under the current culture. Output uses the shared
                // CommonHandler.standerTime pattern, so both time helpers format dates the same
                // way.
                return DateTime.Parse(data).ToString(CommonHandler.standerTime);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// BCD时间 yyyyMMddHHmmss
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static DateTime BCDBytesToTime7(byte[] data, int index)
        {
            try
            {
                // Each BCD byte printed as two hex digits reads as its decimal value. An hour byte
                // of 0x23 prints "23" and parses as 23, not 35. The first two bytes join into a
                // four-digit year.
                return DateTime.Parse(string.Format("{0}-{1}-{2} {3}:{4}:{5}",
                    int.Parse(data[index].ToString("X2") + data[index + 1].ToString("X2")),
                    byte.Parse(data[index + 2].ToString("X2")),
                    byte.Parse(data[index + 3].ToString("X2")),
                    byte.Parse(data[index + 4].ToString("X2")),
                    byte.Parse(data[index + 5].ToString("X2")),
                    byte.Parse(data[index + 6].ToString("X2"))));

            }
            catch
            {
                // Any nibble above 9 (for example 0x1A printing "1A") fails the decimal parse and
                // ends here. So does a buffer shorter than index+7.
                return DateTime.Now;
            }
        }

        /// <summary>
        /// BCD时间 yyMMddHHmmss
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static DateTime BCDBytesToTime6(byte[] data, int index)
        {
            try
            {
                // Same decoding with a two-digit year. DateTime.Parse expands that year under the
                // current culture's calendar rules. Input needs index+6 bytes.
                return DateTime.Parse(string.Format("{0}-{1}-{2} {3}:{4}:{5}",
                    byte.Parse(data[index].ToString("X2")),
                    byte.Parse(data[index + 1].ToString("X2")),
                    byte.Parse(data[index + 2].ToString("X2")),
                    byte.Parse(data[index + 3].ToString("X2")),
                    byte.Parse(data[index + 4].ToString("X2")),
                    byte.Parse(data[index + 5].ToString("X2"))));

            }
            catch
            {
                return DateTime.Now;
            }
        }
    }
}
