/*
 * Gives the ExButton base an orange palette, with a lighter orange for hover, a darker orange for
 * active, and white text in every state.
 */
using System.Drawing;

namespace Elremex.UI
{
    /// <summary>
    /// 橙黄色按钮（醒目操作）
    /// </summary>
    public class ExButtonYellow : ExButton
    {
        public ExButtonYellow()
        {
            BackColor = ExBackColor = Color.FromArgb(255, 156, 26);
            ExHoverBackColor = Color.FromArgb(255, 176, 73);
            ExActiveBackColor = Color.FromArgb(229, 140, 24);
            ForeColor = ExForeColor = ExHoverForeColor = ExActiveForeColor = Color.White;
        }
    }
}
