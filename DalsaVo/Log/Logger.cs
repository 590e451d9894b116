using System;
using System.IO;

namespace DalsaVo.Log
{
    /// <summary>
    /// 日志级别
    /// </summary>
    public enum LogLevel
    {
        Debug = 0,
        Info = 1,
        Error = 2
    }

    /// <summary>
    /// 日志：按日期写入程序目录下的log文件夹
    /// </summary>
    public static class Logger
    {
        private static readonly object locker = new object();

        /// <summary>
        /// 日志级别
        /// </summary>
        public static LogLevel logLevel { get; set; } = LogLevel.Info;

        /// <summary>
        /// 调试模式：调试信息总是写入
        /// </summary>
        public static bool DebugMode { get; set; }

        public static void Debug(string message)
        {
            if (DebugMode || logLevel <= LogLevel.Debug)
            {
                write("DEBUG", message);
            }
        }

        public static void Debug(string format, params object[] args)
        {
            Debug(string.Format(format, args));
        }

        public static void Info(string format, params object[] args)
        {
            if (DebugMode || logLevel <= LogLevel.Info)
            {
                write("INFO", string.Format(format, args));
            }
        }

        public static void Error(string message)
        {
            write("ERROR", message);
        }

        public static void Error(string format, params object[] args)
        {
            Error(string.Format(format, args));
        }

        public static void Exception(Exception ex)
        {
            write("ERROR", ex.ToString());
        }

        public static void Exception(string message, Exception ex)
        {
            write("ERROR", message + Environment.NewLine + ex);
        }

        private static void write(string level, string message)
        {
            try
            {
                lock (locker)
                {
                    string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                        string.Format("{0} [{1}] {2}{3}", DateTime.Now.ToString(CommonHandler.standerTime), level, message, Environment.NewLine));
                }
            }
            catch (IOException)
            {
                // 日志写入失败不影响程序运行
            }
        }
    }
}
