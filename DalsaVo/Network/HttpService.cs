using System;
using System.IO;
using System.Net;
using System.Text;

namespace DalsaVo.Network
{
    /// <summary>
    /// HTTP请求
    /// </summary>
    public static class HttpService
    {
        /// <summary>
        /// GET请求，返回应答文本，失败返回""；timeout单位为秒
        /// </summary>
        public static string Get(string url, int timeout)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = timeout * 1000;
                return readResponse(request);
            }
            catch (Exception ex)
            {
                Logger.Exception(url, ex);
                return "";
            }
        }

        /// <summary>
        /// POST一段JSON，返回应答文本，失败返回""；timeout单位为秒
        /// </summary>
        public static string PostJson(string json, string url, bool keepAlive, int timeout)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/json; charset=utf-8";
                request.KeepAlive = keepAlive;
                request.Timeout = timeout * 1000;
                byte[] data = Encoding.UTF8.GetBytes(json);
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                return readResponse(request);
            }
            catch (Exception ex)
            {
                Logger.Exception(url, ex);
                return "";
            }
        }

        private static string readResponse(HttpWebRequest request)
        {
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
