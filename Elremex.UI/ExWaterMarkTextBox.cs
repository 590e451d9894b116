/*
 * TextBox that shows its placeholder by putting WaterMarkText into Text in gray, and draws its own
 * border after every paint message. Enter removes the placeholder and restores the text color, and
 * Leave puts the placeholder back when the box is empty. IsEmpty treats the placeholder text as no
 * input.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elremex.UI
{
    /// <summary>
    /// 带水印的文本框：内容为空且无焦点时以灰色显示 WaterMarkText；边框取 BorderColor，获得焦点时取 HeightLightColor
    /// </summary>
    public class ExWaterMarkTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private Color borderColor = Color.DarkGray;
        private Color heightLightColor = Color.FromArgb(51, 160, 255);
        private Color textColor = SystemColors.WindowText;
        private string waterMarkText = "";

        public ExWaterMarkTextBox()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }

        public Color HeightLightColor { get { return heightLightColor; } set { heightLightColor = value; Invalidate(); } }

        public string WaterMarkText
        {
            get { return waterMarkText; }
            set
            {
                string old = waterMarkText;
                waterMarkText = value ?? "";
                // The shown text is replaced only when it is empty or still the old placeholder,
                // so text the user has typed survives a new WaterMarkText.
                if (!Focused && (Text.Length == 0 || Text == old))
                {
                    showWaterMark();
                }
            }
        }

        /// <summary>
        /// 没有输入内容（显示水印或为空）
        /// </summary>
        public bool IsEmpty
        {
            // A user who types exactly the placeholder text is also reported as empty.
            get { return Text.Length == 0 || (waterMarkText.Length > 0 && Text == waterMarkText); }
        }

        private void showWaterMark()
        {
            if (waterMarkText.Length == 0) return;
            ForeColor = Color.Gray;
            Text = waterMarkText;
        }

        protected override void OnEnter(EventArgs e)
        {
            // Text.Length > 0 stops this branch on a truly empty box, so here IsEmpty means the
            // placeholder is showing.
            if (IsEmpty && Text.Length > 0)
            {
                Text = "";
            }
            ForeColor = textColor;
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (Text.Length == 0)
            {
                showWaterMark();
            }
        }

        /// <summary>
        /// Repaints so the border switches between the normal and highlight colors.
        /// </summary>
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }

        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // TextBox does not raise OnPaint by default, so the border is drawn after the base
            // handles WM_PAINT; focus selects the highlight color.
            if (m.Msg == WM_PAINT && IsHandleCreated)
            {
                using (Graphics g = CreateGraphics())
                using (var pen = new Pen(Focused ? heightLightColor : borderColor))
                {
                    g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
                }
            }
        }
    }
}
