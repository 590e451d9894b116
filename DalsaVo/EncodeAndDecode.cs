using System;
using System.Text;

namespace DalsaVo
{
    /// <summary>
    /// 编码与解码
    /// </summary>
    public static class EncodeAndDecode
    {
        private static readonly byte[] configKey = Encoding.ASCII.GetBytes("DalsaVo.Config");

        /// <summary>
        /// 配置项加密：与密钥异或后Base64，一行文本
        /// </summary>
        public static string ConfigEncrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            return Convert.ToBase64String(xor(Encoding.UTF8.GetBytes(text)));
        }

        /// <summary>
        /// 配置项解密，无法解密时返回""
        /// </summary>
        public static string ConfigDecrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            try
            {
                return Encoding.UTF8.GetString(xor(Convert.FromBase64String(text)));
            }
            catch (FormatException)
            {
                return "";
            }
        }

        /// <summary>
        /// uuencode编码（每行45字节）
        /// </summary>
        public static string uuencode(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            for (int start = 0; start < data.Length; start += 45)
            {
                int count = Math.Min(45, data.Length - start);
                sb.Append(uuChar(count));
                for (int i = start; i < start + count; i += 3)
                {
                    int b0 = data[i];
                    int b1 = i + 1 < start + count ? data[i + 1] : 0;
                    int b2 = i + 2 < start + count ? data[i + 2] : 0;
                    sb.Append(uuChar(b0 >> 2)).Append(uuChar(((b0 << 4) | (b1 >> 4)) & 0x3F))
                      .Append(uuChar(((b1 << 2) | (b2 >> 6)) & 0x3F)).Append(uuChar(b2 & 0x3F));
                }
                sb.Append('\n');
            }
            sb.Append("`\n");
            return sb.ToString();
        }

        private static char uuChar(int value)
        {
            return value == 0 ? '`' : (char)(value + 32);
        }

        private static byte[] xor(byte[] data)
        {
            for (int i = 0; i < data.Length; i++)
            {
                data[i] ^= configKey[i % configKey.Length];
            }
            return data;
        }
    }
}
