/*
 * Callback type reporting whether a site-user edit succeeded, with a message.
 */
using System.Windows.Forms;
using HouseCommon;
using Gipmis.Client.Utils;
using HouseClient.DataBean;
using HouseCommon.DataBean;

namespace HouseClient
{
    internal delegate void EditSiteUserHandler(bool isOk, string msg);
}
