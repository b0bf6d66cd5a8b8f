using System.Drawing;
using System.Windows.Forms;
using HouseCommon;
using HouseCommon.DataBean;
using HouseClient.UI.Controls;

namespace HouseClient
{
    internal delegate void ImageCodeChangedHandler(Image img);
    
    internal delegate void SiteInputImageCodeHandler(InputImageCodeArgs args);
}
