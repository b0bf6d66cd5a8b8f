/*
 * A text box that reads its text as a float, so blank or unparsable input counts as 0 instead of
 * throwing.
 */
using System.Windows.Forms;

namespace Gipmis.Client.Controls
{
    /// <summary>
    /// 数字输入框
    /// </summary>
    public class NumberTextBox : TextBox
    {
        /// <summary>
        /// 输入的数字，为空或不是数字时为 0
        /// </summary>
        public float FloatValue
        {
            get
            {
                float value;
                return float.TryParse(Text, out value) ? value : 0f;
            }
        }
    }
}
