using System.IO;
using System.Text;

namespace DalsaVo.IO
{
    /// <summary>
    /// 文本文件编码识别
    /// </summary>
    public static class EncodingType
    {
        /// <summary>
        /// 按BOM识别，无BOM时合法的UTF-8为UTF-8，否则为GB2312
        /// </summary>
        public static Encoding GetType(string fileName)
        {
            byte[] data = File.ReadAllBytes(fileName);
            if (data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF)
            {
                return Encoding.UTF8;
            }
            if (data.Length >= 2 && data[0] == 0xFF && data[1] == 0xFE)
            {
                return Encoding.Unicode;
            }
            if (data.Length >= 2 && data[0] == 0xFE && data[1] == 0xFF)
            {
                return Encoding.BigEndianUnicode;
            }
            try
            {
                new UTF8Encoding(false, true).GetString(data);
                return Encoding.UTF8;
            }
            catch (DecoderFallbackException)
            {
                return Encoding.GetEncoding("GB2312");
            }
        }
    }
}
