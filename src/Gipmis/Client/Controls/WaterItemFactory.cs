/*
 * Defines the base for watermark items drawn onto an image of a given size, with shared corner and
 * centre placement. A factory builds the text, image or background item from the chosen type.
 */
using HouseCommon;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing;
using HouseClientHelper;

namespace Gipmis.Client.Controls
{
    /// <summary>
    /// 水印项，画在图片上
    /// </summary>
    public abstract class WaterItem
    {
        public AlignType Align { get; set; }

        public abstract void Draw(Graphics g, Size size);

        /// <summary>
        /// 按位置算出左上角，离边 5 像素；水平居中在底边，垂直居中在右边
        /// </summary>
        protected Point GetLocation(Size size, Size itemSize)
        {
            // Example: canvas 800x600 and item 100x40 give right 695, bottom 555, centerX 350,
            // centerY 280, so Horizontal_Center yields (350, 555). An item larger than the canvas
            // gives negative coordinates.
            int right = size.Width - itemSize.Width - 5;
            int bottom = size.Height - itemSize.Height - 5;
            int centerX = (size.Width - itemSize.Width) / 2;
            int centerY = (size.Height - itemSize.Height) / 2;
            switch (Align)
            {
                case AlignType.Left_Top: return new Point(5, 5);
                case AlignType.Right_Top: return new Point(right, 5);
                case AlignType.Left_Bottom: return new Point(5, bottom);
                case AlignType.Right_Bottom: return new Point(right, bottom);
                case AlignType.Horizontal_Center: return new Point(centerX, bottom);
                case AlignType.Vertical_Center: return new Point(right, centerY);
                // Center and any unlisted value fall here.
                default: return new Point(centerX, centerY);
            }
        }
    }

    public static class WaterItemFactory
    {
        /// <summary>
        /// 按水印类型生成水印项
        /// </summary>
        public static WaterItem Create(WaterItemType type, string text, TextAlign textAlign, string imagePath, AlignType align)
        {
            switch (type)
            {
                case WaterItemType.Text:
                    return new WaterTextItem { Text = text, TextAlign = textAlign, Align = align };
                case WaterItemType.Image:
                    return new WaterImageItem { ImagePath = imagePath, Align = align };
                default:
                    // Background and any other type land here. Text, textAlign and align are
                    // ignored, since the background fills the whole image.
                    return new WaterBackgroundItem { ImagePath = imagePath };
            }
        }
    }
}
