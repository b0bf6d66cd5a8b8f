/*
 * Draws a text watermark in bold 20-point sans-serif, black at alpha 160 of 255. The text is
 * measured and then placed with GetLocation. Vertical alignment draws the string top to bottom.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Gipmis.Client.Controls;

namespace HouseClientHelper
{
    public enum TextType
    {
        Custom,
        Mobile,
        Company
    }

    public enum TextAlign
    {
        Horizontal,
        Vertical
    }

    /// <summary>
    /// 文字水印：抗锯齿画在所选位置，可竖排
    /// </summary>
    public class WaterTextItem : WaterItem
    {
        public string Text { get; set; }
        public TextAlign TextAlign { get; set; }

        public override void Draw(Graphics g, Size size)
        {
            // These settings stay on the caller's Graphics after Draw returns and apply to
            // anything drawn afterwards.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            using (Font font = new Font(FontFamily.GenericSansSerif, 20f, FontStyle.Bold))
            using (StringFormat format = new StringFormat(TextAlign == TextAlign.Vertical ? StringFormatFlags.DirectionVertical : 0))
            using (Brush brush = new SolidBrush(Color.FromArgb(160, Color.Black)))
            {
                // The text is measured with the same format, so vertical text gets its rotated
                // size. Ceiling rounds up so the box is never smaller than the text.
                Size textSize = Size.Ceiling(g.MeasureString(Text, font, PointF.Empty, format));
                g.DrawString(Text, font, brush, GetLocation(size, textSize), format);
            }
        }
    }
}
