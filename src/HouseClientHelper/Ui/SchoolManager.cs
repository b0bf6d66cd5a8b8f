/*
 * Dialog that keeps the list of school names in SystemSettingManager.Setting.Schools, mirroring it
 * in a list box and saving the settings after each add or delete.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HouseClient;

namespace HouseClientHelper.Ui
{
    /// <summary>
    /// 学校管理：经纪人的学校列表，每次修改立即保存
    /// </summary>
    public class SchoolManager : BaseForm
    {
        private TextBox txtSchool;
        private ListBox lstSchool;

        public SchoolManager()
        {
            Text = "学校管理";
            ClientSize = new Size(300, 265);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            txtSchool = AddTo(this, new TextBox(), 10, 12, 190);
            AddTo(this, new Button(), 210, 10, 80, "添加").Click += btnAdd_Click;
            lstSchool = AddTo(this, new ListBox { Height = 210 }, 10, 45, 190);
            AddTo(this, new Button(), 210, 45, 80, "删除").Click += btnDelete_Click;
            // The list box starts as a copy of the stored names in their stored order.
            lstSchool.Items.AddRange(SystemSettingManager.Setting.Schools.ToArray());
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string name = txtSchool.Text.Trim();
            if (name.Length == 0)
            {
                ShowError("请输入学校名称", txtSchool);
                return;
            }
            // The check compares exact strings after trimming the input, so a name entered twice
            // is refused, but one differing only in letter case or inner spaces is accepted.
            if (SystemSettingManager.Setting.Schools.Contains(name))
            {
                ShowError("学校已存在", txtSchool);
                return;
            }
            SystemSettingManager.Setting.Schools.Add(name);
            // Saved before the list box is updated, so the list box shows only names already
            // written.
            SystemSettingManager.Save();
            lstSchool.Items.Add(name);
            txtSchool.Text = string.Empty;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected and the as cast keeps it null, so the
            // click then does nothing.
            string name = lstSchool.SelectedItem as string;
            if (name != null)
            {
                SystemSettingManager.Setting.Schools.Remove(name);
                SystemSettingManager.Save();
                lstSchool.Items.Remove(name);
            }
        }
    }
}
