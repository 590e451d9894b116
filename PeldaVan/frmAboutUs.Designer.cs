namespace PeldaVan
{
    partial class frmAboutUs
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lbName = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMachineCode = new System.Windows.Forms.TextBox();
            this.lbRegister = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold);
            this.lbName.ForeColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.lbName.Location = new System.Drawing.Point(60, 60);
            this.lbName.Name = "lbName";
            this.lbName.Text = "北创联合编目系统";
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.Location = new System.Drawing.Point(64, 120);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Text = "版本：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(64, 160);
            this.label1.Name = "label1";
            this.label1.Text = "机器码：";
            // 
            // txtMachineCode
            // 
            this.txtMachineCode.BackColor = System.Drawing.Color.White;
            this.txtMachineCode.Location = new System.Drawing.Point(140, 157);
            this.txtMachineCode.Name = "txtMachineCode";
            this.txtMachineCode.ReadOnly = true;
            this.txtMachineCode.Size = new System.Drawing.Size(360, 26);
            this.txtMachineCode.TabIndex = 0;
            // 
            // lbRegister
            // 
            this.lbRegister.AutoSize = true;
            this.lbRegister.Location = new System.Drawing.Point(64, 200);
            this.lbRegister.Name = "lbRegister";
            this.lbRegister.Text = "注册状态：";
            // 
            // frmAboutUs
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbRegister);
            this.Controls.Add(this.txtMachineCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.lbName);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Name = "frmAboutUs";
            this.Size = new System.Drawing.Size(778, 668);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMachineCode;
        private System.Windows.Forms.Label lbRegister;
    }
}
