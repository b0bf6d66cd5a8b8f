/*
 * Draws an image file at its own pixel size, placed by the inherited Align through GetLocation.
 * The file is reopened on each Draw call.
 */
using System.Drawing;

namespace Gipmis.Client.Controls
{
    /// <summary>
    /// 图片水印：原大小画在所选位置
    /// </summary>
    public class WaterImageItem : WaterItem
    {
        public string ImagePath { get; set; }

        public override void Draw(Graphics g, Size size)
        {
            using (Image image = Image.FromFile(ImagePath))
            {
                g.DrawImage(image, new Rectangle(GetLocation(size, image.Size), image.Size));
            }
        }
    }
}
