/*
 * Gives the ExButton base a gray palette. The hover color is a lighter gray and the active color
 * is plain gray. Text is black in every state.
 */
using System.Drawing;

namespace Elremex.UI
{
    /// <summary>
    /// 灰色按钮（取消等次要操作）
    /// </summary>
    public class ExButtonGray : ExButton
    {
        public ExButtonGray()
        {
            BackColor = ExBackColor = Color.Silver;
            ExHoverBackColor = Color.FromArgb(224, 224, 224);
            ExActiveBackColor = Color.Gray;
            ForeColor = ExForeColor = ExHoverForeColor = ExActiveForeColor = Color.Black;
        }
    }
}
