/*
 * Static helpers for standard message boxes and for a modal waiting dialog that runs work on a
 * background thread. showProcessMsg publishes text on ProcessEvent. showWaiting subscribes to that
 * event while its dialog is open and posts each message to the label. It starts the worker once
 * the dialog is shown and lets a timer close the dialog after the worker sets finished. done runs
 * only after ShowDialog returns, on the calling thread.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DalsaVo;
using DalsaVo.Events;
using Elremex.UI.Event;

namespace Elremex.UI
{
    /// <summary>
    /// 消息框与等待对话框
    /// </summary>
    public static class UserMessageBox
    {
        public static void Error(string msg)
        {
            MessageBox.Show(msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Warning(string msg)
        {
            MessageBox.Show(msg, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Info(string msg)
        {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Info(IWin32Window owner, string msg)
        {
            MessageBox.Show(owner, msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 确认框，点“确定”返回 true
        /// </summary>
        public static bool Confirm(string msg)
        {
            return MessageBox.Show(msg, "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        /// <summary>
        /// 在等待对话框中显示进度文字（可在后台线程调用）
        /// </summary>
        public static void showProcessMsg(string msg)
        {
            // The text reaches a waiting dialog only while showWaiting has one open and
            // subscribed.
            EventAggregator.Instance.GetEvent<ProcessEvent>().Publish(msg);
        }

        /// <summary>
        /// 同 showWaiting，参数顺序不同
        /// </summary>
        public static void showWaitingFinishedAction(Action work, Action done, string text)
        {
            showWaiting(work, text, done);
        }

        /// <summary>
        /// 显示模态等待对话框（文字为 text，随 ProcessEvent 更新），在后台线程执行 work；
        /// work 结束（含抛出异常，异常记入日志）后关闭对话框，再在调用线程（界面线程）执行 done（可为 null）。
        /// </summary>
        public static void showWaiting(Action work, string text, Action done)
        {
            var ev = EventAggregator.Instance.GetEvent<ProcessEvent>();
            using (var frm = new WaitingForm(text))
            {
                // The handler runs on whatever thread publishes, so the label update is posted to
                // the dialog's thread instead of being made directly.
                Action<string> onMsg = msg => frm.post(() => frm.label.Text = msg);
                // Starting the worker in Shown, rather than before ShowDialog, means the window
                // handle exists before the first post and the work begins only once the dialog is
                // visible.
                frm.Shown += (s, e) =>
                {
                    var thread = new Thread(() =>
                    {
                        try
                        {
                            if (work != null) work();
                        }
                        catch (Exception ex)
                        {
                            // A failure while logging is swallowed, so no exception escapes the
                            // background thread, where it would end the process.
                            try { Logger.Exception(ex); } catch { }
                        }
                        finally
                        {
                            // Stops progress posts before the dialog is allowed to close.
                            ev.Unsubscribe(onMsg);
                            frm.finished = true;
                        }
                    });
                    thread.IsBackground = true;
                    thread.Name = "UserMessageBox.showWaiting";
                    thread.Start();
                };
                // Subscribed before ShowDialog, so messages published as soon as the work starts
                // are not missed.
                ev.Subscribe(onMsg);
                try
                {
                    frm.ShowDialog();
                }
                finally
                {
                    ev.Unsubscribe(onMsg);
                }
            }
            // done also runs when work threw, because the exception was logged and not rethrown.
            if (done != null)
            {
                done();
            }
        }

        /// <summary>
        /// 等待对话框：文字 + 滚动进度条，只能由 showWaiting 关闭
        /// </summary>
        private class WaitingForm : Form
        {
            public readonly Label label;
            /// <summary>
            /// Volatile because the worker thread writes this flag and the timer reads it on the UI
            /// thread.
            /// </summary>
            public volatile bool finished;

            public WaitingForm(string text)
            {
                label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = text, Font = new Font("微软雅黑", 10.5F) };
                var bar = new ProgressBar { Dock = DockStyle.Bottom, Height = 8, Style = ProgressBarStyle.Marquee };
                Controls.Add(label);
                Controls.Add(bar);
                FormBorderStyle = FormBorderStyle.None;
                StartPosition = FormStartPosition.CenterScreen;
                ShowInTaskbar = false;
                BackColor = Color.White;
                Padding = new Padding(1);
                Size = new Size(360, 100);
                // 后台线程结束后由界面线程的定时器关闭对话框（Mono下投递的关闭消息可能丢失）
                timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    // Polled every 50 ms, so the dialog closes within about one tick after the
                    // worker ends.
                    if (finished)
                    {
                        timer.Stop();
                        Close();
                    }
                };
                timer.Start();
            }

            private readonly System.Windows.Forms.Timer timer;

            protected override void OnFormClosed(FormClosedEventArgs e)
            {
                // Disposing the timer here stops further ticks once the form has closed.
                timer.Dispose();
                base.OnFormClosed(e);
            }

            /// <summary>
            /// 在界面线程执行（窗口已关闭时忽略）
            /// </summary>
            public void post(Action action)
            {
                try
                {
                    // A post that arrives after the window is gone is dropped. The catch covers
                    // the handle being destroyed between this check and BeginInvoke.
                    if (IsHandleCreated && !IsDisposed)
                    {
                        BeginInvoke(action);
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }

            protected override void OnFormClosing(FormClosingEventArgs e)
            {
                // Only a close by the user is blocked while the work runs; closes for any other
                // reason go through.
                if (!finished && e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                }
                base.OnFormClosing(e);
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
}
