/*
 * Holds the logged-in user and the server host from App.config in static fields, and opens URLs in
 * the desktop browser.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using Gipmis.Client.Utils;

namespace HouseClient
{
    /// <summary>
    /// 登录用户
    /// </summary>
    public class UserInfo
    {
        public string UserName { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public string City { get; set; } = string.Empty;
    }

    public static class HouseGlobal
    {
        /// <summary>
        /// Shared by the whole client; its fields start as empty strings rather than null.
        /// </summary>
        public static UserInfo CurrentUser = new UserInfo();

        /// <summary>
        /// 用桌面的浏览器打开网址
        /// </summary>
        public static void OpenUrl(string url)
        {
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    // On Unix the URL is passed to xdg-open in quotes, so spaces keep it a single
                    // argument.
                    Process.Start("xdg-open", "\"" + url + "\"");
                }
                else
                {
                    Process.Start(url);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so callers never see an exception from this
                // method.
                LogManager.Error("OpenUrl error : " + url, ex);
            }
        }
    }

    public static class StringResource
    {
        /// <summary>
        /// 公司服务器地址，App.config 的 ServerHost
        /// </summary>
        public static string ServerHost = ConfigurationManager.AppSettings["ServerHost"];
    }
}
