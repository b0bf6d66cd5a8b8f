/*
 * Downloads a URL into a directory with WebClient, naming the file after the text that follows the
 * URL's last slash.
 */
using System.IO;
using System.Net;

namespace Gipmis.Client.Utils
{
    public class FileDownloader
    {
        /// <summary>
        /// 下载文件到指定目录，文件名取地址的最后一段
        /// </summary>
        public void Download(string url, string directory)
        {
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(url, Path.Combine(directory, url.Substring(url.LastIndexOf('/') + 1)));
            }
        }
    }
}
