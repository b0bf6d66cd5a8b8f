/*
 * Kinds of watermark the factory can build.
 */
using System.Drawing;

namespace HouseClientHelper
{
    public enum WaterItemType
    {
        Text,
        Image,
        Background
    }


}
