/*
 * Image helpers for Bitmap conversion, copying, mirroring and writing icon files. Bitmaps pass
 * through MemoryStreams as PNG for byte export, deep copies and icon payloads. The methods are
 * independent and share no state.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace DalsaVo
{
    ///<summary>
    ///ImageUtils
    ///</summary>
    public class ImageUtils
    {
        /// <summary>
        /// The inner Bitmap keeps reading its stream, so it is copied into a second Bitmap and
        /// released before the stream is closed.
        /// </summary>
        public static Bitmap BytesToBitmap(byte[] Bytes)
        {
            MemoryStream stream = null;
            try
            {
                // The stream stays open until the copy below is made, because the first Bitmap
                // still needs it.
                stream = new MemoryStream(Bytes);
                using (Image image = new Bitmap(stream))
                    return new Bitmap(image);
            }
            catch (ArgumentNullException ex)
            {
                throw ex;
            }
            catch (ArgumentException ex)
            {
                throw ex;
            }
            finally
            {
                stream.Close();
            }
        } 

        /// <summary>
        /// 获取图片格式
        /// </summary>
        /// <param name="file">图像文件</param>
        /// <param name="format">out参数</param>
        /// <returns>返回System.Drawing.Imaging.ImageFormat</returns>
        private ImageFormat GetImageFormat(FileStream file, out string format)
        {
            // Reads the first two bytes from the stream's current position and advances it by two.
            // The signature is the two bytes' decimal values joined without a separator.
            byte[] header = new byte[2];
            file.Read(header, 0, header.Length);
            string signature = header[0].ToString() + header[1].ToString();
            switch (signature)
            {
                case "255216"://jpg
                    format = ".jpg";
                    return ImageFormat.Jpeg;
                case "7173"://gif
                    format = ".gif";
                    return ImageFormat.Gif;
                case "6677"://BMP
                    format = ".bmp";
                    return ImageFormat.Bmp;
                case "13780"://PNG
                    format = ".png";
                    return ImageFormat.Png;
                default:
                    // Unknown signatures give a null format and an empty extension instead of
                    // throwing.
                    format = string.Empty;
                    return null;
            }
        }

        /// <summary>
        /// Always encodes as PNG, whatever the source format was.
        /// </summary>
        public static byte[] getBitMapData(Bitmap image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                byte[] data = new byte[ms.Length];
                // Save leaves the position at the end, so without this seek Read would copy
                // nothing.
                ms.Seek(0, System.IO.SeekOrigin.Begin); //文件流指针移到开头
                ms.Read(data, 0, System.Convert.ToInt32(ms.Length));
                return data;
            }
        }

        /// <summary>
        /// The PNG round trip yields a bitmap that shares no pixel buffer with the source. The
        /// inner stream is left open for the new Bitmap to use.
        /// </summary>
        public static Bitmap DeepClone(Bitmap bitmap)
        {
            Bitmap clonedObject=null;
            using (MemoryStream memStream = new MemoryStream())
            {
                bitmap.Save(memStream, ImageFormat.Png);
                clonedObject = new Bitmap(new MemoryStream(memStream.ToArray()));
                memStream.Close();
            }
            return clonedObject;
        }

        /// <summary>
        /// 镜像
        /// </summary>
        /// <param name="bit"></param>
        /// <returns></returns>
        public static Bitmap mirrorBitmap(Bitmap bit)
        {
            // Flips in place, so the caller's bitmap is changed too. The same instance is returned
            // for chaining.
            bit.RotateFlip(RotateFlipType.RotateNoneFlipX);
            return bit;
        }

        /// <summary>
        /// 写Ico文件
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="fileName"></param>
        /// <param name="size"></param>
        public static void BitMapToIcon(Bitmap bmp, string fileName,int size)
        {
            // The image is stretched to a size-by-size square. The thumbnail is then stored whole
            // as a PNG inside a single-entry ICO.
            Image img= bmp.GetThumbnailImage(size, size, null, System.IntPtr.Zero);
            MemoryStream pngStream = new MemoryStream();
            img.Save(pngStream, ImageFormat.Png);

            byte[] pngData = pngStream.ToArray();
            img.Dispose();
            pngStream.Dispose();
            // The PNG length is written as three little-endian bytes. 70000 is "011170", split
            // into "01", "11", "70", and stored as 0x70, 0x11, 0x01, 0x00.
            string[] dataLen = Convert.ToString(pngData.Length, 16).PadLeft(6, '0').Insert(2, " ").Insert(5, " ").Split(' ');
            // The 22-byte header (6 header plus 16 directory bytes) is why the data offset is
            // 0x16; width and height 0 mean 256 in the icon format, which (byte)256 gives.
            var templ = new byte[]
                    {
                        0x00,0x00,  //key
                        0x01,0x00,  //type
                        0x01,0x00,  //count

                        //dir
                        (byte)size, //width
                        (byte)size, //height               
                        0x00,       //camp 
                        0x00,       //reserved
                        0x01,0x00,
                        0x20,0x00,
                        Convert.ToByte(int.Parse(dataLen[2],NumberStyles.HexNumber)), Convert.ToByte(int.Parse(dataLen[1], NumberStyles.HexNumber)), Convert.ToByte(int.Parse(dataLen[0], NumberStyles.HexNumber)), 0x00,   //data Len
                        0x16,0x00,0x00,0x00   //start

                    };

            // The PNG bytes follow the 22-byte header directly, matching the offset in the
            // directory entry.
            byte[] resultBytes = templ.Concat(pngData).ToArray();

            File.WriteAllBytes(fileName, resultBytes);
        }
    }
    
}
