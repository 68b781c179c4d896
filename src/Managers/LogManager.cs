using System;
using System.IO;

namespace FWUpdateHelper.Managers
{
    /// <summary>
    /// Writes the program's log to FWUpdateHelper.log beside the program.
    /// </summary>
    public static class LogManager
    {
        private static readonly string logFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FWUpdateHelper.log");

        /// <summary>
        /// 追加一行：时间 + 消息
        /// </summary>
        public static void Log(string msg)
        {
            File.AppendAllText(logFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + msg + Environment.NewLine);
        }
    }
}
