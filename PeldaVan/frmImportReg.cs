/*
 * Registers this machine from a numeric import code. The salt and machine code from the
 * constructor go into a RegModel along with the parsed code, and the model is passed to
 * doImportReg. A blank result counts as success and closes the form; any other text is shown as
 * the error.
 */
using GALDALIA.Workstaion.Config;
using System;
using System.Windows.Forms;
using Elremex.UI;

namespace PeldaVan {
    public partial class frmImportReg:ExModalFrom {
        private string salt;
        private string macineCode;
        public frmImportReg(string salt,string machineCode) {
            InitializeComponent();
            this.salt = salt;
            this.macineCode = machineCode;
        }
        private void btGen_Click(object sender,EventArgs e) {
            if (string.IsNullOrWhiteSpace(txtRegCode.Text)) {
                UserMessageBox.Error("导入码不可为空！");
                return;
            }
            var reg = new RegModel();
            reg.programName = salt;
            reg.machineCode = macineCode;
            int r;
            // Input with non-digits, such as "12a", or beyond int range fails here and gets the
            // format error.
            if (int.TryParse(txtRegCode.Text,out r)) {
                reg.regId = r;
                var res = AppConfig.Instance.commonConfig.doImportReg(reg);
                if (string.IsNullOrWhiteSpace(res)) {
                    UserMessageBox.Info("注册成功");
                    this.Close();
                } else {
                    UserMessageBox.Error(res);
                }
            } else {
                UserMessageBox.Error("导入码格式不正确！");
            }
        }
    }
}
