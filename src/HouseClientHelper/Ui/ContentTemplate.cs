/*
 * Dialog that edits either the header or the footer text kept in SystemSettingManager.Setting;
 * IsTopContent chooses which one and loads it into the box, and the save button writes the box
 * back to that same part and saves the settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HouseClient;

namespace HouseClientHelper.Ui
{
    /// <summary>
    /// 内容模板：加在房源描述前面（页眉）或后面（页脚）的文字
    /// </summary>
    public class ContentTemplate : BaseForm
    {
        private TextBox txtContent;
        private bool _isTopContent;

        public ContentTemplate()
        {
            ClientSize = new Size(420, 250);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            txtContent = AddTo(this, new TextBox { Multiline = true, Height = 195, ScrollBars = ScrollBars.Vertical }, 10, 10, 400);
            AddTo(this, new Button(), 330, 215, 80, "保存").Click += btnSave_Click;
        }

        /// <summary>
        /// true 为页眉，false 为页脚
        /// </summary>
        public bool IsTopContent
        {
            get { return _isTopContent; }
            // The box is filled only here, so set this after construction and before showing; if
            // it is never set the box stays empty and saving writes that empty text to the footer.
            set
            {
                _isTopContent = value;
                txtContent.Text = value ? SystemSettingManager.Setting.HeaderContent : SystemSettingManager.Setting.FooterContent;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_isTopContent)
            {
                SystemSettingManager.Setting.HeaderContent = txtContent.Text;
            }
            else
            {
                SystemSettingManager.Setting.FooterContent = txtContent.Text;
            }
            SystemSettingManager.Save();
            Close();
        }
    }
}
