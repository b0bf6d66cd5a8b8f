/*
 * Callback type passing a grid row with its post object.
 */
using System.Windows.Forms;
using HouseCommon;
using HouseCommon.DataBean;

namespace HouseClient
{
    internal delegate void AddTabHandler(DataGridViewRow row, HousePostBase post);
}
