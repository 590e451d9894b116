/*
 * Shows this machine's code and checks a typed registration code through commonConfig.register,
 * which returns an error message, or null or empty on success. On success the machine code, the
 * code and the current time go into commonConfig and regiested is set for the caller. The online
 * and import buttons open dialogs given the same salt and machine code.
 */
using System;
using System.Windows.Forms;
using DalsaVo;
using Elremex.UI;
using GALDALIA.Workstaion.Config;

namespace PeldaVan
{
    /// <summary>
    /// 软件注册：显示本机机器码，输入注册码校验；也可打开在线注册、导入注册
    /// </summary>
    public partial class frmReg : ExModalFrom
    {
        private const string salt = "peldaVanxx";
        private readonly string machineCode;

        public frmReg()
        {
            InitializeComponent();
            machineCode = PCSystem.GetMNum();
            txtMachineCode.Text = machineCode;
        }

        /// <summary>
        /// 注册成功
        /// </summary>
        public bool regiested { get; private set; }

        private void btReg_Click(object sender, EventArgs e)
        {
            string code = txtRegCode.Text.Trim();
            string msg = AppConfig.Instance.commonConfig.register(salt, machineCode, code);
            // Any text means rejection: it is shown and nothing is stored.
            if (!string.IsNullOrEmpty(msg))
            {
                UserMessageBox.Error(msg);
                return;
            }
            AppConfig.Instance.commonConfig.machineCode = machineCode;
            AppConfig.Instance.commonConfig.regitsterCode = code;
            AppConfig.Instance.commonConfig.registeDate = DateTime.Now;
            regiested = true;
            UserMessageBox.Info("注册成功");
            Close();
        }

        private void btOnline_Click(object sender, EventArgs e)
        {
            // The dialog's outcome is not read, so regiested stays false here whatever it does.
            new frmOnlineReg(salt, machineCode).ModalShow();
        }

        private void btImport_Click(object sender, EventArgs e)
        {
            new frmImportReg(salt, machineCode).ModalShow();
        }
    }
}
