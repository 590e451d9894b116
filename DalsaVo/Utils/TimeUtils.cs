/*
 * Converts between DateTime and Unix millisecond timestamps held as numbers or strings. The epoch
 * is moved into local time, so both directions treat DateTime values as local machine time.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;
using System.Net.Mail;


namespace DalsaVo.Utils
{
    public class TimeUtils
    {

        /// <summary>  
        /// 获取Unix 毫秒数
        /// </summary>  
        /// <param name="time">时间</param>  
        /// <returns></returns>  
        public static string GetUnixTimeString(DateTime time)
        {
            return GetUnixTime(time).ToString();
        }

        /// <summary>
        /// The epoch is converted to local time before subtraction, and time.Kind is not
        /// considered. Dividing the tick difference by 10000 gives milliseconds, usually a 13-digit
        /// value.
        /// </summary>
        public static long GetUnixTime(DateTime time)
        { 
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
            return (time.Ticks - startTime.Ticks) / 10000;   //除10000调整为13位  
        }


        /// <summary>  
        /// 时间戳转换成时间DateTime  
        /// </summary>  
        /// <param name="timeSpan"></param>  
        /// <returns></returns>  
        public static DateTime GetDateTimeFromUnix(string timeSpan)
        {
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Appending "0000" multiplies the millisecond count by 10000 ticks per millisecond.
            // "1000" becomes 10,000,000 ticks, or one second. Non-digit input throws a
            // FormatException.
            long ticks = long.Parse(timeSpan + "0000");
            TimeSpan toNow = new TimeSpan(ticks);
            return dtStart.Add(toNow);

        }

        /// <summary>  
        /// 时间戳转换成时间
        /// </summary>  
        /// <param name="timeSpan"></param>  
        /// <returns></returns>  
        public static string GetDateTimeStringFromUnix(string timeSpan)
        {
            // Uses the same CommonHandler.standerTime pattern as DateHandler.
            return GetDateTimeFromUnix(timeSpan).ToString(DalsaVo.CommonHandler.standerTime);
        }
    }
}
