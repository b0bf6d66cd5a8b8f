/*
 * Dialog that edits the watermark stamped on house pictures and saves it to the shared settings.
 * The constructor lays out the controls, copies the five watermark values from
 * SystemSettingManager.Setting into them and draws a first preview. After that, every edit goes
 * through WaterChanged, which enables the inputs that apply to the chosen type and redraws the
 * preview through WaterItemFactory. IsWaterValid gates both the preview and the OK button, which
 * writes all five values back and saves them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Gipmis.Client.Controls;
using HouseClientHelper;

namespace HouseClient
{
    /// <summary>
    /// 水印设置：房源图片上的文字、图片或背景水印
    /// </summary>
    public class WaterForm : BaseForm
    {
        private ComboBox cbWaterType;
        private TextBox txtWaterText;
        private ComboBox cbTextAlign;
        private TextBox txtWaterImage;
        private Button btnBrowse;
        private ComboBox cbAlign;
        private PictureBox pbPreview;

        public WaterForm()
        {
            Text = "水印设置";
            ClientSize = new Size(610, 225);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AddTo(this, new Label(), 10, 15, 50, "类型：");
            cbWaterType = AddTo(this, NewComboBox("文字", "图片", "背景"), 60, 12, 200);
            AddTo(this, new Label(), 10, 45, 50, "文字：");
            txtWaterText = AddTo(this, new TextBox(), 60, 42, 200);
            AddTo(this, new Label(), 10, 75, 50, "方向：");
            cbTextAlign = AddTo(this, NewComboBox("横排", "竖排"), 60, 72, 200);
            AddTo(this, new Label(), 10, 105, 50, "图片：");
            txtWaterImage = AddTo(this, new TextBox(), 60, 102, 140);
            btnBrowse = AddTo(this, new Button(), 205, 100, 55, "浏览");
            AddTo(this, new Label(), 10, 135, 50, "位置：");
            cbAlign = AddTo(this, NewComboBox("左上", "右上", "左下", "右下", "水平居中", "垂直居中", "居中"), 60, 132, 200);
            // The preview box is 320 wide and 200 high, the same size as the bitmap WaterChanged
            // draws.
            pbPreview = AddTo(this, new PictureBox { Height = 200, BorderStyle = BorderStyle.FixedSingle }, 280, 12, 320);
            Button btnOk = AddTo(this, new Button(), 60, 180, 80, "确定");
            Button btnCancel = AddTo(this, new Button(), 160, 180, 80, "取消");

            SystemSetting setting = SystemSettingManager.Setting;
            // Settings are cast straight to indexes, so each combo box's item order must match its
            // enum: WaterItemType for the type, TextAlign for the direction and AlignType for the
            // position.
            cbWaterType.SelectedIndex = (int)setting.WaterType;
            txtWaterText.Text = setting.WaterText;
            cbTextAlign.SelectedIndex = (int)setting.WaterTextAlign;
            txtWaterImage.Text = setting.WaterImage;
            cbAlign.SelectedIndex = (int)setting.WaterAlign;
            // The first preview is drawn by hand, and the handlers are attached only after the
            // controls are filled, so loading the settings does not redraw once per control.
            WaterChanged(this, EventArgs.Empty);

            cbWaterType.SelectedIndexChanged += WaterChanged;
            txtWaterText.TextChanged += WaterChanged;
            cbTextAlign.SelectedIndexChanged += WaterChanged;
            txtWaterImage.TextChanged += WaterChanged;
            cbAlign.SelectedIndexChanged += WaterChanged;
            btnBrowse.Click += btnBrowse_Click;
            btnOk.Click += btnOk_Click;
            btnCancel.Click += (sender, e) => Close();
        }

        /// <summary>
        /// 文字水印要有文字，图片和背景水印的图片文件要存在
        /// </summary>
        private bool IsWaterValid()
        {
            // Example: with the text type and a text of two spaces the trimmed length is 0, so the
            // watermark is refused; for image and background an empty or missing path fails
            // File.Exists.
            if (cbWaterType.SelectedIndex == (int)WaterItemType.Text)
            {
                return txtWaterText.Text.Trim().Length > 0;
            }
            return File.Exists(txtWaterImage.Text);
        }

        /// <summary>
        /// 每次改变选择，启用相关的输入，并在空白样图上重画预览
        /// </summary>
        private void WaterChanged(object sender, EventArgs e)
        {
            WaterItemType type = (WaterItemType)cbWaterType.SelectedIndex;
            // Text and direction apply only to text watermarks, the image path only to image and
            // background ones, and the position to every type but background.
            txtWaterText.Enabled = cbTextAlign.Enabled = type == WaterItemType.Text;
            txtWaterImage.Enabled = btnBrowse.Enabled = type != WaterItemType.Text;
            cbAlign.Enabled = type != WaterItemType.Background;

            // A fresh bitmap each time means an invalid setting shows an empty WhiteSmoke preview
            // rather than the last valid one.
            Bitmap preview = new Bitmap(320, 200);
            using (Graphics g = Graphics.FromImage(preview))
            {
                g.Clear(Color.WhiteSmoke);
                if (IsWaterValid())
                {
                    WaterItemFactory.Create(type, txtWaterText.Text, (TextAlign)cbTextAlign.SelectedIndex,
                                            txtWaterImage.Text, (AlignType)cbAlign.SelectedIndex).Draw(g, preview.Size);
                }
            }
            // The old preview is disposed before being replaced, since each change creates a new
            // bitmap.
            if (pbPreview.Image != null)
            {
                pbPreview.Image.Dispose();
            }
            pbPreview.Image = preview;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "图片|*.jpg;*.jpeg;*.png;*.gif;*.bmp";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtWaterImage.Text = dialog.FileName;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!IsWaterValid())
            {
                if (cbWaterType.SelectedIndex == (int)WaterItemType.Text)
                {
                    ShowError("请输入水印文字", txtWaterText);
                }
                else
                {
                    ShowError("图片文件不存在", txtWaterImage);
                }
                // Validation failures return here, so the form stays open and nothing is saved.
                return;
            }
            SystemSetting setting = SystemSettingManager.Setting;
            // All five values are stored, including those disabled for the current type, so
            // switching the type back later brings them back.
            setting.WaterType = (WaterItemType)cbWaterType.SelectedIndex;
            setting.WaterText = txtWaterText.Text;
            setting.WaterTextAlign = (TextAlign)cbTextAlign.SelectedIndex;
            setting.WaterImage = txtWaterImage.Text;
            setting.WaterAlign = (AlignType)cbAlign.SelectedIndex;
            SystemSettingManager.Save();
            Close();
        }
    }
}
