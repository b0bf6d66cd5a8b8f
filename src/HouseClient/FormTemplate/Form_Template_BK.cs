/*
 * Callback type carrying a selected string and its TemplateType.
 */
using System.Windows.Forms;
using Gipmis.Client.Utils;
using HouseClient.DataBean;

namespace HouseClient.FormTemplate
{
    public delegate void SelectHandler(string s, TemplateType tt);
}
