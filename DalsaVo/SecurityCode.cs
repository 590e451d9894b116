using System;

namespace DalsaVo
{
    /// <summary>
    /// 著者文件的解密。著者文件不随程序提供，解密未实现。
    /// </summary>
    public class SecurityCode
    {
        public string Salt { get; set; }

        public string SecretKey { get; set; }

        public byte[] Decrypt(byte[] data, int offset, int count)
        {
            throw new NotSupportedException("著者文件解密不可用");
        }
    }
}
