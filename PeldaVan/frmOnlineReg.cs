/*
 * Registers online with a registration code and password. Both values go as text into a RegModel,
 * together with the constructor's salt and machine code, and the model is passed to doOnlineReg. A
 * blank result closes the form; otherwise the returned text is shown.
 */
using GALDALIA.Workstaion.Config;
using System;
using System.Windows.Forms;
using Elremex.UI;

namespace PeldaVan {
    public partial class frmOnlineReg:ExModalFrom {
        private string salt;
        private string macineCode;
        public frmOnlineReg(string salt,string machineCode) {
            InitializeComponent();
            this.salt = salt;
            this.macineCode = machineCode;
        }
        private void btGen_Click(object sender,EventArgs e) {
            if (string.IsNullOrWhiteSpace(txtRegCode.Text)) {
                UserMessageBox.Error("注册码不可为空！");
                return;
            }
            var reg = new RegModel();
            reg.programName = salt;
            reg.machineCode = macineCode;
            reg.regCode =txtRegCode.Text;
            // Only the registration code is checked for blank; the password is sent as typed.
            reg.pwd = txtPwd.Text;
            var res = AppConfig.Instance.commonConfig.doOnlineReg(reg);
            if (string.IsNullOrWhiteSpace(res)) {
                UserMessageBox.Info("注册成功");
                this.Close();
            } else {
                UserMessageBox.Error(res);
            }
            
        }
    }
}
