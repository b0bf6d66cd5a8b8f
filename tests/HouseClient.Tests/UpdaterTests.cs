/*
 * Integration tests against the configured update server and the local settings. They run
 * UpdaterThread, wait for its callback and compare the result with the served UpdaterConfig. They
 * also check the downloaded updater file, the log written on failure, and which post accounts
 * ImMessageHelper builds from PostWebSite.xml.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Serialization;
using HouseClient.Updater;
using HouseCommon;
using Xunit;

namespace HouseClient.Tests
{
    public class UpdaterTests
    {
        /// <summary>
        /// Starts UpdaterThread and blocks up to 30 seconds for its callback; the assertion fails
        /// the test if the callback never arrives.
        /// </summary>
        private static bool? RunUpdater()
        {
            bool? result = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                new UpdaterThread(needUpgrade => { result = needUpgrade; done.Set(); }).Start();
                Assert.True(done.WaitOne(30000));
            }
            return result;
        }

        [Fact]
        public void UpdaterIsDownloadedAndUpgradeReportedAsServed()
        {
            UpdaterConfig served = UpdaterManager.GetUpdaterConfig();
            // The stored updater version is set one below the served one and the client version
            // one above the served last version.
            SystemSettingManager.Setting.UpdaterVersion = served.UpdaterVersion - 1;
            SystemSettingManager.Setting.ClientVersion = served.LastVersion + 1;
            SystemSettingManager.Save();
            // Deleting the file first means the byte comparison below can only pass on a fresh
            // download.
            File.Delete(UpdaterManager.UpdaterFileName);

            Assert.Equal(served.MustUpdate, RunUpdater());
            using (WebClient client = new WebClient())
            {
                Assert.Equal(client.DownloadData(served.UpdaterDownloadUrl), File.ReadAllBytes(UpdaterManager.UpdaterFileName));
            }
            // Reloads the settings from storage to check that the new updater version was saved.
            SystemSettingManager.TrySetSystemSetting();
            Assert.Equal(served.UpdaterVersion, SystemSettingManager.Setting.UpdaterVersion);
        }

        [Fact]
        public void UnreachableServerStillCallsBackWithFalseAndLogs()
        {
            string serverHost = StringResource.ServerHost;
            // Port 1 on the loopback address is expected to refuse the connection, and the real
            // host is restored in finally.
            StringResource.ServerHost = "http://127.0.0.1:1/";
            try
            {
                Assert.False(RunUpdater());
            }
            finally
            {
                StringResource.ServerHost = serverHost;
            }
            Assert.Contains("KeepUpdate error", File.ReadAllText(Path.Combine(CityManager.UserPath, "HouseClient.log")));
        }

        [Fact]
        public void PostsAreMadeForLiveUniqueAccounts()
        {
            List<PostWebSite> sites = new List<PostWebSite>
            {
                new PostWebSite { SiteKeyName = "58agent", Users = { new PostWebSiteUser { UserName = "zhang" }, new PostWebSiteUser { UserName = "li", Delete = true } } },
                new PostWebSite { SiteKeyName = "58vip", Users = { new PostWebSiteUser { UserName = " ZHANG " }, new PostWebSiteUser { UserName = "wang" } } },
                new PostWebSite { SiteKeyName = "ganjivip", Users = { new PostWebSiteUser { UserName = "zhang" } } },
            };
            Directory.CreateDirectory(CityManager.UserPath);
            using (FileStream fs = File.Create(Path.Combine(CityManager.UserPath, "PostWebSite.xml")))
            {
                new XmlSerializer(typeof(List<PostWebSite>)).Serialize(fs, sites);
            }

            ImMessageHelper.Instance.Initial();
            List<HousePostBase> posts = ImMessageHelper.Instance.PostInfos;
            // The user marked Delete is dropped, and so is the padded upper-case copy on 58vip,
            // while the same name on ganjivip stays; each site key maps to its own post class.
            Assert.Equal(new[] { "58agent zhang", "58vip wang", "ganjivip zhang" },
                         posts.Select(post => post.CurrentSiteUser.SiteName + " " + post.CurrentSiteUser.UserName));
            Assert.Equal(new[] { typeof(PostTC58), typeof(PostTC58VIP), typeof(PostGanji) }, posts.Select(post => post.GetType()));
        }
    }
}
