/*
 * Entry point. Optional arguments set the current user and load house data from an XML file. A
 * background updater check then starts, and the editing form runs with that data.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Gipmis.Client.Utils;
using Gipmis.Model;
using HouseClient.Updater;

namespace HouseClient
{
    class Program
    {

        #region Functions
        /// <summary>
        /// HouseClient.exe [userName password city [houseFile]]
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // With fewer than three arguments the current user is left as it is.
            if (args.Length >= 3)
            {
                HouseGlobal.CurrentUser.UserName = args[0];
                HouseGlobal.CurrentUser.Password = args[1];
                HouseGlobal.CurrentUser.City = args[2];
            }

            HouseData data = new HouseData();
            if (args.Length >= 4)
            {
                // A missing or malformed file throws here, before the form starts.
                using (FileStream fs = File.OpenRead(args[3]))
                {
                    data = (HouseData)new XmlSerializer(typeof(HouseData)).Deserialize(fs);
                }
            }

            // Started before Application.Run so the check runs while the form is open. OnUpdater
            // is called on that background thread.
            new UpdaterThread(OnUpdater).Start();
            Application.Run(new HouseEdit(data));
        }

        /// <summary>
        /// 必须升级时启动升级程序并退出
        /// </summary>
        private static void OnUpdater(bool needUpgrade)
        {
            if (needUpgrade)
            {
                try
                {
                    Process.Start(UpdaterManager.UpdaterFileName);
                }
                catch (Exception ex)
                {
                    LogManager.Error("start updater error", ex);
                }
                // Exits even when launching the updater failed, which also ends the running form.
                Environment.Exit(0);
            }
        }

        #endregion

    }
}
