/*
 * Lets an operator in only when the typed user name and password match the configured credentials;
 * the caller reads logined after the dialog closes. When opened at startup (first), any close
 * without success ends the process from the FormClosed handler, so Exit and the close box act
 * alike.
 */
using System;
using System.Windows.Forms;
using Elremex.UI;
using PeldaVan.Config;

namespace PeldaVan
{
    /// <summary>
    /// 操作员登录：用户名、密码与设置中的 loginUser / loginPwd 相符才通过。
    /// 启动时（first 为 true）取消或关闭即退出程序；否则只是不通过。
    /// </summary>
    public partial class frmLogin : Form
    {
        private readonly bool first;

        public frmLogin(bool first)
        {
            InitializeComponent();
            this.first = first;
            // 启动时主窗体尚未显示，登录窗口自己出现在任务栏
            this.ShowInTaskbar = first;
            if (first)
            {
                btCancel.Text = "退出";
            }
            else
            {
                lbTip.Text = "此操作需要验证操作员身份";
            }
        }

        /// <summary>
        /// 是否登录成功
        /// </summary>
        public bool logined { get; private set; }

        private void btLogin_Click(object sender, EventArgs e)
        {
            // Null settings become "", so an empty stored name matches a blank or all-space user
            // box after Trim.
            string user = AppConfig.Instance.loginUser ?? "";
            string pwd = AppConfig.Instance.loginPwd ?? "";
            // Only the user name is trimmed; the password must match exactly, spaces included.
            if (txtUser.Text.Trim() == user && txtPwd.Text == pwd)
            {
                // Set before Close so frmLogin_FormClosed sees success and does not exit.
                logined = true;
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            UserMessageBox.Error("用户名或密码错误！");
            txtPwd.Clear();
            txtPwd.Focus();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormRelease.release(this);
            // 启动登录未通过时，主窗体不能继续打开
            if (first && !logined)
            {
                // Ends the whole process, not just this form, so startup cannot go on to the main
                // window.
                Environment.Exit(0);
            }
        }
    }
}
