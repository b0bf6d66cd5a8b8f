/*
 * Locates the updater program beside the client and reads the update description from the server:
 * GetUpdaterConfig downloads update/UpdaterConfig.xml under StringResource.ServerHost and
 * deserializes it into an UpdaterConfig.
 */
using System.IO;
using System.Net;
using System.Xml.Serialization;
using HouseCommon;

namespace HouseClient.Updater
{
    public static class UpdaterManager
    {
        /// <summary>
        /// 升级程序，文件名固定，在程序目录下
        /// </summary>
        public static string UpdaterFileName
        {
            get { return Path.Combine(CityManager.CurrentPath, "Updater.exe"); }
        }

        /// <summary>
        /// 从服务器取升级信息
        /// </summary>
        public static UpdaterConfig GetUpdaterConfig()
        {
            // Runs synchronously and catches nothing, so network and XML errors reach the caller.
            using (WebClient client = new WebClient())
            using (Stream stream = client.OpenRead(StringResource.ServerHost + "update/UpdaterConfig.xml"))
            {
                return (UpdaterConfig)new XmlSerializer(typeof(UpdaterConfig)).Deserialize(stream);
            }
        }
    }
}
