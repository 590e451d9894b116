using System;

namespace DalsaVo
{
    /// <summary>
    /// 日志：与DalsaVo.Log.Logger共用同一状态
    /// </summary>
    public static class Logger
    {
        public static Log.LogLevel logLevel
        {
            get { return Log.Logger.logLevel; }
            set { Log.Logger.logLevel = value; }
        }

        public static bool DebugMode
        {
            get { return Log.Logger.DebugMode; }
            set { Log.Logger.DebugMode = value; }
        }

        public static void Debug(string message) { Log.Logger.Debug(message); }

        public static void Debug(string format, params object[] args) { Log.Logger.Debug(format, args); }

        public static void Info(string format, params object[] args) { Log.Logger.Info(format, args); }

        public static void Error(string message) { Log.Logger.Error(message); }

        public static void Error(string format, params object[] args) { Log.Logger.Error(format, args); }

        public static void Exception(Exception ex) { Log.Logger.Exception(ex); }

        public static void Exception(string message, Exception ex) { Log.Logger.Exception(message, ex); }
    }
}
