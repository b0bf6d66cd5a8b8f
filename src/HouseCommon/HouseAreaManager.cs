/*
 * Gives the Download folder under CityManager.UserPath, only building the path without creating
 * it.
 */
using System.IO;

namespace HouseCommon
{
    public static class HouseAreaManager
    {
        /// <summary>
        /// 下载目录（不是缓存目录）
        /// </summary>
        public static string DownloadDirectory
        {
            get { return Path.Combine(CityManager.UserPath, "Download"); }
        }
    }
}
