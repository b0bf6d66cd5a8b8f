/*
 * Base form that gives derived forms a shared balloon tooltip for field errors, plus helpers for
 * building layouts in code. AddTo places, sizes, captions and attaches a control, then hands it
 * back typed. NewComboBox builds a select-only list.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HouseClient
{
    public class BaseForm : Form
    {
        private ToolTip _errorTip = new ToolTip();

        /// <summary>
        /// 在控件处用气泡提示显示错误
        /// </summary>
        public void ShowError(string msg, Control control)
        {
            _errorTip.IsBalloon = true;
            // The balloon points at the control's centre and closes after 3000 ms.
            _errorTip.Show(msg, control, control.Width / 2, control.Height / 2, 3000);
        }

        /// <summary>
        /// 把控件放进容器：位置、宽度和文字
        /// </summary>
        protected static T AddTo<T>(Control parent, T control, int x, int y, int width, string text = null) where T : Control
        {
            control.Location = new Point(x, y);
            control.Width = width;
            // Null text leaves the control's own text unchanged, so containers can be added
            // without a caption.
            if (text != null)
            {
                control.Text = text;
            }
            parent.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// 只能选择的下拉框
        /// </summary>
        protected static ComboBox NewComboBox(params object[] items)
        {
            ComboBox comboBox = new ComboBox();
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Items.AddRange(items);
            return comboBox;
        }
    }
}
