using System.Windows.Forms;
using HouseCommon;
using HouseCommon.DataBean;
using HouseClient.Controls;
using HouseResource.Properties;

namespace HouseClient
{
    internal delegate void AddTabHandler(DataGridViewRow row, HousePostBase post);
}
