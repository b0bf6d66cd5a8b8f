/*
 * Appends timestamped error lines to HouseClient.log in the user path, and holds one lock around
 * each write so concurrent callers don't interleave lines.
 */
using System;
using System.IO;
using HouseCommon;

namespace Gipmis.Client.Utils
{
    /// <summary>
    /// 客户端日志，写在用户目录下的 HouseClient.log
    /// </summary>
    public static class LogManager
    {
        private static object _syncRoot = new object();

        public static void Error(string msg)
        {
            Error(msg, null);
        }

        public static void Error(string msg, Exception ex)
        {
            lock (_syncRoot)
            {
                // The folder is created on every write, so logging works even before the user
                // directory exists.
                Directory.CreateDirectory(CityManager.UserPath);
                File.AppendAllText(Path.Combine(CityManager.UserPath, "HouseClient.log"),
                                   DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + msg
                                   + (ex == null ? string.Empty : " : " + ex) + Environment.NewLine);
            }
        }
    }
}
