/*
 * UI tests for the watermark, header/footer and school dialogs. Each test shows a form and drives
 * its private controls through Reach, then opens a second instance or reloads the settings to
 * prove the values were saved.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HouseClientHelper;
using HouseClientHelper.Ui;
using Xunit;

namespace HouseClient.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// True as soon as any pixel in the area differs from WhiteSmoke, the colour the watermark
        /// preview is cleared to.
        /// </summary>
        private static bool HasInk(Bitmap bitmap, Rectangle area)
        {
            for (int x = area.Left; x < area.Right; x++)
            {
                for (int y = area.Top; y < area.Bottom; y++)
                {
                    if (bitmap.GetPixel(x, y).ToArgb() != Color.WhiteSmoke.ToArgb())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        [Fact]
        public void WaterPreviewDrawsAtTheChosenCornerAndIsKept()
        {
            using (WaterForm form = new WaterForm())
            {
                form.Show();
                Reach.Get<ComboBox>(form, "cbWaterType").SelectedIndex = (int)WaterItemType.Text;
                Reach.Get<TextBox>(form, "txtWaterText").Text = "HOUSE";
                Reach.Get<ComboBox>(form, "cbAlign").SelectedIndex = (int)AlignType.Right_Bottom;
                Bitmap preview = (Bitmap)Reach.Get<PictureBox>(form, "pbPreview").Image;
                // The 320 by 200 preview is split into quadrants: the bottom-right one, starting
                // at (160,100), must have ink and the top-left one none.
                Assert.True(HasInk(preview, new Rectangle(160, 100, 160, 100)));
                Assert.False(HasInk(preview, new Rectangle(0, 0, 160, 100)));
                Reach.Find<Button>(form, "确定").PerformClick();
            }
            using (WaterForm form = new WaterForm())
            {
                form.Show();
                TextBox text = Reach.Get<TextBox>(form, "txtWaterText");
                // A new form reads the saved settings, so the values from the first form must
                // reappear.
                Assert.Equal("HOUSE", text.Text);
                Assert.Equal((int)AlignType.Right_Bottom, Reach.Get<ComboBox>(form, "cbAlign").SelectedIndex);
                // A blank text is refused, so clicking OK leaves the form open and the saved text
                // unchanged.
                text.Text = " ";
                Reach.Find<Button>(form, "确定").PerformClick();
                Assert.True(form.Visible);
            }
            // Reloading from storage shows that the refused edit was not saved.
            SystemSettingManager.TrySetSystemSetting();
            Assert.Equal("HOUSE", SystemSettingManager.Setting.WaterText);
        }

        [Fact]
        public void ContentTemplateKeepsHeaderAndFooterApart()
        {
            foreach (bool isTop in new[] { true, false })
            {
                // IsTopContent is set in the initializer, before Show, so the box is loaded from
                // the matching part.
                using (ContentTemplate form = new ContentTemplate { IsTopContent = isTop })
                {
                    form.Show();
                    Reach.Get<TextBox>(form, "txtContent").Text = isTop ? "页眉文字" : "页脚文字";
                    Reach.Find<Button>(form, "保存").PerformClick();
                }
            }
            using (ContentTemplate form = new ContentTemplate { IsTopContent = true })
            {
                Assert.Equal("页眉文字", Reach.Get<TextBox>(form, "txtContent").Text);
                form.IsTopContent = false;
                Assert.Equal("页脚文字", Reach.Get<TextBox>(form, "txtContent").Text);
            }
        }

        [Fact]
        public void SchoolManagerAddsRefusesRepeatsAndDeletes()
        {
            using (SchoolManager form = new SchoolManager())
            {
                form.Show();
                TextBox name = Reach.Get<TextBox>(form, "txtSchool");
                ListBox list = Reach.Get<ListBox>(form, "lstSchool");
                Button add = Reach.Find<Button>(form, "添加");
                // The repeated name is refused, leaving two entries.
                foreach (string school in new[] { "实验小学", "实验小学", "第一中学" })
                {
                    name.Text = school;
                    add.PerformClick();
                }
                Assert.Equal(new[] { "实验小学", "第一中学" }, list.Items.Cast<string>());
                list.SelectedItem = "实验小学";
                Reach.Find<Button>(form, "删除").PerformClick();
            }
            // A fresh form shows what was saved, so the deletion must have been stored.
            using (SchoolManager form = new SchoolManager())
            {
                Assert.Equal(new[] { "第一中学" }, Reach.Get<ListBox>(form, "lstSchool").Items.Cast<string>());
            }
        }
    }
}
