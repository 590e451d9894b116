using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DalsaVo
{
    /// <summary>
    /// 本机信息与注册码校验
    /// </summary>
    public static class PCSystem
    {
        /// <summary>
        /// 注册码校验：没有密钥，任何注册码都不被接受，返回""
        /// </summary>
        public static string DeTextToString(string register, string salt, string mCode)
        {
            return "";
        }

        /// <summary>
        /// 本机机器码，无法读取时返回""
        /// </summary>
        public static string GetMNum()
        {
            try
            {
                string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
                if (string.IsNullOrEmpty(id))
                {
                    return "";
                }
                using (MD5 md5 = MD5.Create())
                {
                    byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(id));
                    return BitConverter.ToString(hash, 0, 8).Replace("-", "");
                }
            }
            catch (Exception ex)
            {
                Logger.Exception("获取机器码失败", ex);
                return "";
            }
        }

        /// <summary>
        /// 保存的机器码是否为本机
        /// </summary>
        public static bool SameMachineCode(string saved, string current)
        {
            return string.Equals((saved ?? "").Trim(), (current ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
