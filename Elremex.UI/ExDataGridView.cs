/*
 * Grid that can draw its own one-pixel border in BorderColor. Turning ShowBorder on removes the
 * system border so the two do not overlap, and both setters repaint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elremex.UI
{
    /// <summary>
    /// 自绘 1 像素边框的表格
    /// </summary>
    public class ExDataGridView : DataGridView
    {
        private Color borderColor = Color.FromArgb(195, 195, 195);
        private bool showBorder;

        public ExDataGridView()
        {
            DoubleBuffered = true;
        }

        public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }

        /// <summary>
        /// 显示自绘边框（代替系统边框）
        /// </summary>
        public bool ShowBorder
        {
            get { return showBorder; }
            set
            {
                showBorder = value;
                if (value)
                {
                    BorderStyle = BorderStyle.None;
                }
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (showBorder)
            {
                // Drawn after base.OnPaint so the line sits on top of the cells. Width - 1 and
                // Height - 1 keep the right and bottom edges inside the control; a 100-pixel-wide
                // grid gets its right edge at x = 99.
                using (var pen = new Pen(borderColor))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }
    }
}
