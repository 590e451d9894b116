/*
 * Registration prompt; after it closes, the caller reads requestReg to learn whether the user
 * chose to register.
 */
using System;
using System.Windows.Forms;

namespace PeldaVan
{
    /// <summary>
    /// 未注册提示：可选择注册（requestReg 为 true）或继续使用
    /// </summary>
    public partial class frmAd : Form
    {
        public frmAd(bool first)
        {
            InitializeComponent();
            // 启动时弹出为“继续使用”，从主窗体按钮打开为“关闭”
            btClose.Text = first ? "继续使用" : "关闭";
        }

        /// <summary>
        /// 用户要求注册
        /// </summary>
        public bool requestReg { get; private set; }

        private void btReg_Click(object sender, EventArgs e)
        {
            // Set before Close so it can be read after closing; closing through btClose or Esc
            // (the CancelButton) leaves it false.
            requestReg = true;
            Close();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Passed to FormRelease.release only after the base close handling has run.
            FormRelease.release(this);
        }
    }
}
