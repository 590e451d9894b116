/*
 * Downloads a file from an FTP or HTTP address. It returns the raw bytes, or text from
 * EncodeAndDecode.uuencode. downloadImageFile picks the transport by URL prefix and calls one of
 * the two byte downloaders. Failures are logged with the URL and reported as null bytes or an
 * empty string rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalsaVo.Text;
using DalsaVo.ZException;
using System.IO;
using System.Net;
using System.Net.Sockets;
using DalsaVo.Utils;

namespace DalsaVo.Network
{
    public class FtpService
    {

        public static string downloadImageFile(string url, string username = "", string password = "")
        {
            if (url.StartsWith("ftp"))
            {
                byte[] data= downloadfile(url, username, password);
                if (data != null)
                {
                    return EncodeAndDecode.uuencode(data);
                }
            }
            else
            {
                byte[] data = downloadfileByHttp(url);
                if (data != null)
                {
                    return EncodeAndDecode.uuencode(data);
                }
            }
            return string.Empty;

        }
        public static byte[] downloadfile(string to_uri, string username, string password)
        {
            // The request creation and the FtpWebRequest cast run outside the try, so their
            // exceptions reach the caller instead of producing null.
            FtpWebRequest req = (FtpWebRequest)WebRequest.Create(to_uri);

            req.Method = WebRequestMethods.Ftp.DownloadFile;
            req.Credentials = new NetworkCredential(username, password);
            try
            {
                using (FtpWebResponse response = (FtpWebResponse)req.GetResponse())
                {

                    using (Stream fileStream = response.GetResponseStream())
                    {
                        byte[] buffer = new byte[1024];
                        
                        List<byte> dataList = new List<byte>();
                        int len = 0;
                        // Only the len bytes actually read are copied. A final read of 300 bytes
                        // adds 300, not the whole 1024-byte buffer.
                        while ((len = fileStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            byte[] chunk = new byte[len];
                            Array.Copy(buffer, 0, chunk, 0, len);
                            dataList.AddRange(chunk);
                        }
                         
                        return dataList.ToArray();
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Exception(to_uri, ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the whole body in memory. Any error, including an HTTP error status, gives null.
        /// </summary>
        public static byte[] downloadfileByHttp(string to_uri)
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    return wc.DownloadData(to_uri);
                }
            }
            catch (Exception ex)
            {
                Logger.Exception(to_uri, ex);
                return null;
            }
        }

      
    }
}
