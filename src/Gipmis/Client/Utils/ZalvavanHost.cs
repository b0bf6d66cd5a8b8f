/*
 * Creates the user and download directories; CreateDirectory leaves existing folders alone, so
 * repeated calls do no harm.
 */
using System.IO;
using HouseCommon;

namespace Gipmis.Client.Utils
{
    public static class ZalvavanHost
    {
        /// <summary>
        /// 建立客户端自己的目录：用户目录和下载目录
        /// </summary>
        public static void Init()
        {
            Directory.CreateDirectory(CityManager.UserPath);
            Directory.CreateDirectory(HouseAreaManager.DownloadDirectory);
        }
    }
}
