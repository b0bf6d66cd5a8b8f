/*
 * Draws an image file stretched over the whole target rectangle at half opacity. The file is
 * loaded from ImagePath on every Draw call and released afterwards.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace Gipmis.Client.Controls
{
    /// <summary>
    /// 背景水印：半透明铺满整张图片
    /// </summary>
    public class WaterBackgroundItem : WaterItem
    {
        public string ImagePath { get; set; }

        public override void Draw(Graphics g, Size size)
        {
            using (Image image = Image.FromFile(ImagePath))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                // A new ColorMatrix starts as the identity, so only alpha is scaled, by 0.5; the
                // colour channels stay unchanged.
                attributes.SetColorMatrix(new ColorMatrix { Matrix33 = 0.5f });
                g.DrawImage(image, new Rectangle(Point.Empty, size), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
        }
    }
}
