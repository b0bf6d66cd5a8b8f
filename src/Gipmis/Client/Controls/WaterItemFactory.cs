using HouseResource.Properties;
using HouseCommon;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Gipmis.Client.Controls
{
}
