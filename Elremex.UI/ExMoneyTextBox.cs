/*
 * Amount input made of a borderless inner TextBox inside a one-pixel frame painted in BackColor.
 * Key filtering lets through digits, control keys and one decimal point. Leaving the box clears
 * any non-empty text that does not parse as a decimal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elremex.UI
{
    /// <summary>
    /// 金额输入框：只接受数字与一个小数点；边框为 BackColor，Text 与 Focus 作用于内部文本框
    /// </summary>
    public class ExMoneyTextBox : UserControl
    {
        private readonly TextBox box;

        public ExMoneyTextBox()
        {
            box = new TextBox { BorderStyle = BorderStyle.None, BackColor = Color.White };
            box.KeyPress += (s, e) =>
            {
                char c = e.KeyChar;
                // A dot is allowed only if the text outside the current selection has none. Typing
                // '.' over a selected '.' is accepted, while "1.5" rejects a second dot.
                bool ok = char.IsControl(c) || char.IsDigit(c) || (c == '.' && !box.Text.Remove(box.SelectionStart, box.SelectionLength).Contains("."));
                e.Handled = !ok;
            };
            box.Leave += (s, e) =>
            {
                decimal d;
                // Text such as a lone "." passes the key filter but fails TryParse, so it is
                // cleared; empty text is kept as it is.
                if (box.Text.Trim().Length > 0 && !decimal.TryParse(box.Text.Trim(), out d))
                {
                    box.Text = "";
                }
            };
            BackColor = Color.FromArgb(57, 177, 255);
            Padding = new Padding(1);
            Controls.Add(box);
        }

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            Rectangle r = DisplayRectangle;
            // Insets the box 2 pixels on each side and centers it vertically, because a borderless
            // TextBox keeps its own height.
            box.SetBounds(r.X + 2, r.Y + Math.Max(0, (r.Height - box.Height) / 2), Math.Max(0, r.Width - 4), box.Height);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.Clear(Color.White);
            using (var pen = new Pen(BackColor))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }

        public new bool Focus()
        {
            return box.Focus();
        }
    }
}
