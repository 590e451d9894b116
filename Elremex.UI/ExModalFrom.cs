/*
 * Borderless modal dialog base that builds three docked panels and paints its own title bar from
 * Text, with a close button. It moves the window while the left button drags on the top panel.
 * Subclasses add their controls to plTop, plMain and plBottom. ModalShow blocks until the dialog
 * closes, and a subclass can set changed for the caller to read afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elremex.UI
{
    /// <summary>
    /// 模态对话框基类：无系统边框，自绘标题栏（显示 Text）、关闭按钮，按住标题栏可拖动。
    /// 上、中、下三个面板 plTop / plMain / plBottom 由基类创建，子类在设计器中向其中添加控件；plMain 可滚动。
    /// </summary>
    public class ExModalFrom : Form
    {
        protected Panel plTop;
        protected Panel plMain;
        protected Panel plBottom;
        private readonly Button btClose;
        /// <summary>
        /// Offset of the press point inside plTop. It is kept from MouseDown to MouseMove so the
        /// window keeps the same grip while dragged.
        /// </summary>
        private Point mousePoint;

        public ExModalFrom()
        {
            plTop = new Panel { Name = "plTop", Dock = DockStyle.Top, Height = 44, BackColor = Color.White };
            plMain = new Panel { Name = "plMain", Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.White };
            plBottom = new Panel { Name = "plBottom", Dock = DockStyle.Bottom, Height = 60, BackColor = Color.White };
            btClose = new Button
            {
                Text = "×",
                Size = new Size(32, 32),
                FlatStyle = FlatStyle.Flat,
                ForeColor = Color.DimGray,
                Font = new Font("微软雅黑", 12F),
                TabStop = false,
                Cursor = Cursors.Hand
            };
            btClose.FlatAppearance.BorderSize = 0;
            btClose.FlatAppearance.MouseOverBackColor = Color.FromArgb(232, 17, 35);
            btClose.Click += (s, e) => Close();
            plTop.Controls.Add(btClose);
            // Keeps the close button 6 pixels from the right edge and vertically centered within
            // at most 44 pixels of height; a width of 460 gives x = 460 - 32 - 6 = 422 and y = (44
            // - 32) / 2 = 6.
            plTop.Resize += (s, e) => btClose.Location = new Point(plTop.Width - btClose.Width - 6, Math.Max(0, (Math.Min(plTop.Height, 44) - btClose.Height) / 2));
            plTop.Paint += plTop_Paint;
            plTop.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) mousePoint = e.Location; };
            plTop.MouseMove += (s, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    // The new window position is the screen cursor minus the grip offset; a grip
                    // of (100, 20) with the cursor at (500, 300) puts the window at (400, 280).
                    Location = new Point(Control.MousePosition.X - mousePoint.X, Control.MousePosition.Y - mousePoint.Y);
                }
            };

            SuspendLayout();
            // 停靠顺序：先上、再下，中间填充
            Controls.Add(plMain);
            Controls.Add(plBottom);
            Controls.Add(plTop);
            Font = new Font("微软雅黑", 10.5F);
            BackColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            KeyPreview = true;
            // The one-pixel padding leaves room for the frame drawn in OnPaint, so the docked
            // panels do not cover it.
            Padding = new Padding(1);
            ResumeLayout(false);
        }

        /// <summary>
        /// 对话框是否修改了数据（调用者据此决定是否刷新）
        /// </summary>
        public bool changed { get; protected set; }

        /// <summary>
        /// 以模态方式显示，关闭后才返回
        /// </summary>
        public void ModalShow()
        {
            ShowDialog();
        }

        private void plTop_Paint(object sender, PaintEventArgs e)
        {
            using (var font = new Font(Font.FontFamily, 12F, FontStyle.Bold))
            {
                // The title starts 12 pixels in and ends 48 pixels short of the right edge, which
                // keeps it clear of the close button. Longer text is cut with an ellipsis.
                TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(12, 0, Math.Max(0, plTop.Width - 60), Math.Min(plTop.Height, 44)),
                    Color.FromArgb(51, 51, 51), TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            }
            using (var pen = new Pen(Color.FromArgb(230, 230, 230)))
            {
                e.Graphics.DrawLine(pen, 0, plTop.Height - 1, plTop.Width, plTop.Height - 1);
            }
        }

        /// <summary>
        /// 关闭后释放弹出过的消息框并解除所属窗体：调用者不释放对话框，Mono在进程结束时终结它们会崩溃
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            foreach (Form owned in OwnedForms)
            {
                owned.Dispose();
            }
            Owner = null;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The title is painted by plTop and not by the form itself, so plTop must repaint
            // whenever Text changes.
            plTop.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(Color.FromArgb(195, 195, 195)))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
