/*
 * Process-wide singleton that builds one post object per distinct publishing account. Initial
 * reads the accounts of four fixed site keys and keeps the undeleted ones. It drops repeats of the
 * same user name within the same site family. Each remaining account is then paired with a post
 * type chosen by its site key, and PostInfos exposes the resulting list.
 */
using System;
using System.Collections.Generic;

namespace HouseClient
{
    public class ImMessageHelper
    {
        private static ImMessageHelper _instance;
        private static object _syncRoot = new object();
        private List<HousePostBase> _postList = null;

        private ImMessageHelper()
        {
            _postList = new List<HousePostBase>();
        }

        public static ImMessageHelper Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists.
                // The inner test stops two threads that both passed the outer test from creating
                // two instances.
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new ImMessageHelper();
                        }
                    }
                }

                return _instance;
            }
        }

        public List<HousePostBase> PostInfos
        {
            get {
                 // Returns the field itself, so callers see and can change the same list the
                 // helper fills.
                 return _postList; 
                }
        }

        /// <summary>
        /// Appends without clearing, so calling Initial twice adds every post again.
        /// </summary>
        public void Initial()
        {
            PostWebSite site1 = PostWebSiteManager.Instance.GetPostWebSite("58agent"); //发布信息
            PostWebSite site2 = PostWebSiteManager.Instance.GetPostWebSite("ganjiagent");
            PostWebSite site3 = PostWebSiteManager.Instance.GetPostWebSite("58vip");
            PostWebSite site4 = PostWebSiteManager.Instance.GetPostWebSite("ganjivip");

            List<SiteUserInfo> users = new List<SiteUserInfo>();

            // Order matters for deduplication: 58agent is read before 58vip, and ganjiagent before
            // ganjivip. So when an account exists on both sites of a family, the entry from the
            // site read first is kept.
            AppendUsers(users, site1);
            AppendUsers(users, site2);
            AppendUsers(users, site3);
            AppendUsers(users, site4);

            HousePostBase post = null;
            foreach (SiteUserInfo user in users)
            {
                post = null;
                if (user.SiteName == "58agent")
                {
                    post = new PostTC58();
                }
                else if (user.SiteName == "ganjiagent")
                {
                    post = new PostGanji();
                }
                else if (user.SiteName == "58vip")
                {
                    post = new PostTC58VIP();
                }
                else if (user.SiteName == "ganjivip")
                {
                    post = new PostGanji();
                }

                // Skips any user whose site key is not one of the four.
                if (post != null)
                {
                    post.CurrentSiteUser = user;
                    _postList.Add(post);
                }
            }
        }

        private void AppendUsers(List<SiteUserInfo> users, PostWebSite site)
        {
            if (site != null)
            {
                if (site.Users != null && site.Users.Count > 0)
                {
                    SiteUserInfo user;
                    foreach (PostWebSiteUser item in site.Users)
                    {
                        //只需要未删除的发布用户：未删除
                        if (item.Delete == false)
                        {
                            user = new SiteUserInfo();
                            user.Password = item.Password;
                            user.SiteName = site.SiteKeyName;
                            user.UserName = item.UserName;

                            // Any site key without "ganji" counts as the 58 family; for example
                            // "58vip" maps to "58".
                            string siteName = string.Empty;
                            if (user.SiteName.Contains("ganji"))
                            {
                                siteName = "ganji";
                            }
                            else
                            {
                                siteName = "58";
                            }

                            bool find = false;
                            //去重
                            foreach (SiteUserInfo existUser in users)
                            {
                                // A repeat means the same user name, compared by
                                // CrawlHelper.EqualsString, is already present under a site key
                                // containing the same family string.
                                if (existUser.SiteName.Contains(siteName) && CrawlHelper.EqualsString(existUser.UserName, user.UserName))
                                {
                                    find = true;
                                    break;
                                }
                            }

                            if (find == false)
                            {
                                users.Add(user);
                            }
                        }
                    }
                }
            }
        }
    }
}
