/*
 * Types for posting listings to sites: a site account, and a base class holding the current
 * account, which the three empty poster classes inherit.
 */
namespace HouseClient
{
    /// <summary>
    /// 发布网站的用户
    /// </summary>
    public class SiteUserInfo
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SiteName { get; set; }
    }

    /// <summary>
    /// 一个发布用户的发布
    /// </summary>
    public class HousePostBase
    {
        public SiteUserInfo CurrentSiteUser { get; set; }
    }

    public class PostTC58 : HousePostBase
    {
    }

    public class PostGanji : HousePostBase
    {
    }

    public class PostTC58VIP : HousePostBase
    {
    }
}
