/*
 * Callback types for a changed verification image and for a site's image-code input request.
 */
using System.Drawing;
using System.Windows.Forms;
using HouseCommon;
using HouseCommon.DataBean;

namespace HouseClient
{
    internal delegate void ImageCodeChangedHandler(Image img);
    
    internal delegate void SiteInputImageCodeHandler(InputImageCodeArgs args);
}
