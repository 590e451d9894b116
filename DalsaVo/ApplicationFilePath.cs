using System;
using System.IO;

namespace DalsaVo
{
    /// <summary>
    /// 程序文件目录
    /// </summary>
    public static class ApplicationFilePath
    {
        /// <summary>
        /// 配置文件目录
        /// </summary>
        public static readonly string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config");

        /// <summary>
        /// 数据文件目录
        /// </summary>
        public static readonly string txtPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "txt");

        /// <summary>
        /// 帮助文件目录
        /// </summary>
        public static readonly string helpPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help");
    }
}
