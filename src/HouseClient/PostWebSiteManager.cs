/*
 * Loads the saved posting sites and their accounts from PostWebSite.xml in the user path into a
 * lazily created singleton, which looks sites up by key. CrawlHelper adds a trimmed,
 * case-insensitive string comparison.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using HouseCommon;

namespace HouseClient
{
    public class PostWebSiteUser
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool Delete { get; set; }
    }

    public class PostWebSite
    {
        public string SiteKeyName { get; set; }
        public List<PostWebSiteUser> Users { get; set; } = new List<PostWebSiteUser>();
    }

    /// <summary>
    /// 发布网站和用户，存在用户目录下的 PostWebSite.xml
    /// </summary>
    public class PostWebSiteManager
    {
        private static PostWebSiteManager _instance;
        private static object _syncRoot = new object();
        private List<PostWebSite> _sites = new List<PostWebSite>();

        private PostWebSiteManager()
        {
            string fileName = Path.Combine(CityManager.UserPath, "PostWebSite.xml");
            // With no file the list stays empty, so lookups return null rather than failing.
            if (File.Exists(fileName))
            {
                using (FileStream fs = File.OpenRead(fileName))
                {
                    _sites = (List<PostWebSite>)new XmlSerializer(typeof(List<PostWebSite>)).Deserialize(fs);
                }
            }
        }

        public static PostWebSiteManager Instance
        {
            get
            {
                // The lock makes concurrent first calls build only one instance, so the file is
                // read once.
                lock (_syncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new PostWebSiteManager();
                    }
                }
                return _instance;
            }
        }

        public PostWebSite GetPostWebSite(string siteKeyName)
        {
            // Matching is exact and case-sensitive, and the first match wins if keys repeat.
            return _sites.Find(site => site.SiteKeyName == siteKeyName);
        }
    }

    public static class CrawlHelper
    {
        /// <summary>
        /// 忽略大小写和前后空白比较，null 只等于 null
        /// </summary>
        public static bool EqualsString(string a, string b)
        {
            if (a == null || b == null)
            {
                return a == b;
            }
            // For example, " Abc " equals "abc", while "a b" and "ab" differ.
            return string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
