/*
 * Shows the assembly version once at construction, and reads the machine code and registration
 * status again each time the control is shown.
 */
using System;
using System.Reflection;
using DalsaVo;
using Elremex.UI;

namespace PeldaVan
{
    /// <summary>
    /// 关于我们：程序名称、版本、本机机器码与注册状态
    /// </summary>
    public partial class frmAboutUs : BaseUserControl
    {
        public frmAboutUs()
        {
            InitializeComponent();
            lbVersion.Text = string.Format("版本：{0}", Assembly.GetExecutingAssembly().GetName().Version);
        }

        /// <summary>
        /// 每次显示时重新读取机器码与注册状态(注册可能刚刚完成)
        /// </summary>
        public override void onShow()
        {
            string machineCode = PCSystem.GetMNum();
            // An empty machine code is shown as an error text instead of a blank box.
            txtMachineCode.Text = string.IsNullOrWhiteSpace(machineCode) ? "获取机器码失败" : machineCode;

            var common = GALDALIA.Workstaion.Config.AppConfig.Instance.commonConfig;
            string msg = common.checkRegister("peldaVanxx", common.machineCode, common.regitsterCode);
            // An empty message from checkRegister means registered; otherwise the message is shown
            // in parentheses.
            lbRegister.Text = string.IsNullOrWhiteSpace(msg) ? "注册状态：已注册" : string.Format("注册状态：未注册（{0}）", msg);
        }
    }
}
