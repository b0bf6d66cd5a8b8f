/*
 * Keeps the client settings (versions, watermark, header and footer text, schools) in
 * SystemSetting.xml in the user path. Setting loads the file on first use. A missing or unreadable
 * file is replaced by defaults, which are written out at once. Save rewrites the whole file from
 * the cached object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Gipmis.Client.Utils;
using HouseClientHelper;
using HouseCommon;

namespace HouseClient
{
    /// <summary>
    /// 客户端设置
    /// </summary>
    public class SystemSetting
    {
        public long UpdaterVersion { get; set; }
        public long ClientVersion { get; set; }
        //水印
        public WaterItemType WaterType { get; set; }
        public string WaterText { get; set; } = string.Empty;
        public TextAlign WaterTextAlign { get; set; }
        public string WaterImage { get; set; } = string.Empty;
        public AlignType WaterAlign { get; set; } = AlignType.Right_Bottom;
        //内容模板：页眉、页脚
        public string HeaderContent { get; set; } = string.Empty;
        public string FooterContent { get; set; } = string.Empty;
        //学校
        public List<string> Schools { get; set; } = new List<string>();
    }

    /// <summary>
    /// 客户端设置，存在用户目录下的 SystemSetting.xml
    /// </summary>
    public static class SystemSettingManager
    {
        private static SystemSetting _setting;
        /// <summary>
        /// One serializer is built once and reused for every load and save.
        /// </summary>
        private static XmlSerializer _serializer = new XmlSerializer(typeof(SystemSetting));

        private static string FileName
        {
            get { return Path.Combine(CityManager.UserPath, "SystemSetting.xml"); }
        }

        public static SystemSetting Setting
        {
            get
            {
                // Checked on each read; a failed load still assigns defaults rather than leaving
                // this null.
                if (_setting == null)
                {
                    TrySetSystemSetting();
                }
                return _setting;
            }
        }

        /// <summary>
        /// 读取设置文件，文件不存在或读不出时写一个新的
        /// </summary>
        public static void TrySetSystemSetting()
        {
            try
            {
                using (FileStream fs = File.OpenRead(FileName))
                {
                    _setting = (SystemSetting)_serializer.Deserialize(fs);
                }
            }
            catch (Exception ex)
            {
                LogManager.Error("TrySetSystemSetting new setting , " + ex.Message);
                // Assigned before Save, so Save's read of Setting finds it and does not start
                // another load.
                _setting = new SystemSetting();
                Save();
            }
        }

        public static void SaveUpdaterVersion(long updaterVersion)
        {
            // Going through Setting loads the file first, so the other saved values survive the
            // rewrite.
            Setting.UpdaterVersion = updaterVersion;
            Save();
        }

        public static void Save()
        {
            // File.Create fails if the folder is missing, and it truncates an existing file.
            Directory.CreateDirectory(CityManager.UserPath);
            using (FileStream fs = File.Create(FileName))
            {
                _serializer.Serialize(fs, Setting);
            }
        }
    }
}
