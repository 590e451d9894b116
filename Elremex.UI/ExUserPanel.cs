/*
 * Panel that draws a one-pixel border in BorderColor over its content. ResizeRedraw repaints the
 * whole panel on resize, so the old right and bottom edges do not linger.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elremex.UI
{
    /// <summary>
    /// 带 1 像素边框的面板
    /// </summary>
    public class ExUserPanel : Panel
    {
        private Color borderColor = Color.FromArgb(224, 224, 224);

        public ExUserPanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(borderColor))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
