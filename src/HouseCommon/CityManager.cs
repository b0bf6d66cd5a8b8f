/*
 * Loads the estate-to-community lists once from CommonList.txt in the program directory and serves
 * them through a lazily created shared instance. It also supplies the program and per-user
 * directories that other classes build their paths on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace HouseCommon
{
    /// <summary>
    /// 楼盘和小区，数据在程序目录的 CommonList.txt：每行 楼盘:小区,小区,...
    /// </summary>
    public class CityManager
    {
        private static CityManager _instance;
        private static object _syncRoot = new object();
        private Dictionary<string, string[]> _commonList = new Dictionary<string, string[]>();

        private CityManager()
        {
            // Example: the line "A:A1,A2" maps "A" to both names; a line with no colon or starting
            // with one is skipped, a repeated estate keeps its last line, and names after the
            // colon are not trimmed, so "A: A1" stores " A1".
            foreach (string line in File.ReadAllLines(Path.Combine(CurrentPath, "CommonList.txt"), Encoding.UTF8))
            {
                int index = line.IndexOf(':');
                if (index > 0)
                {
                    _commonList[line.Substring(0, index).Trim()] = line.Substring(index + 1).Split(',');
                }
            }
        }

        public static CityManager Instance
        {
            get
            {
                // If the file cannot be read the constructor throws, _instance stays null and the
                // next call tries again.
                lock (_syncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new CityManager();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 程序目录
        /// </summary>
        public static string CurrentPath
        {
            get { return Path.GetDirectoryName(typeof(CityManager).Assembly.Location); }
        }

        /// <summary>
        /// 用户目录：设置、日志、地图页面和下载
        /// </summary>
        public static string UserPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "HouseClient"); }
        }

        /// <summary>
        /// 所有楼盘名称
        /// </summary>
        public string[] GetWymcList()
        {
            return _commonList.Keys.ToArray();
        }

        /// <summary>
        /// 楼盘的小区名称，未知楼盘返回 null
        /// </summary>
        public string[] GetCommonList(string wymc)
        {
            string[] commLst;
            // The stored array itself is returned, so changes to it change the cached list.
            return _commonList.TryGetValue(wymc, out commLst) ? commLst : null;
        }
    }
}
