namespace PeldaVan
{
    partial class frmReg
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMachineCode = new System.Windows.Forms.TextBox();
            this.txtRegCode = new System.Windows.Forms.TextBox();
            this.btReg = new Elremex.UI.ExButton();
            this.btOnline = new Elremex.UI.ExButtonGray();
            this.btImport = new Elremex.UI.ExButtonGray();
            this.plMain.SuspendLayout();
            this.plBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // plTop
            // 
            this.plTop.Size = new System.Drawing.Size(520, 44);
            // 
            // plMain
            // 
            this.plMain.Controls.Add(this.label1);
            this.plMain.Controls.Add(this.label2);
            this.plMain.Controls.Add(this.txtMachineCode);
            this.plMain.Controls.Add(this.txtRegCode);
            this.plMain.Location = new System.Drawing.Point(0, 44);
            this.plMain.Size = new System.Drawing.Size(520, 150);
            // 
            // plBottom
            // 
            this.plBottom.Controls.Add(this.btReg);
            this.plBottom.Controls.Add(this.btOnline);
            this.plBottom.Controls.Add(this.btImport);
            this.plBottom.Location = new System.Drawing.Point(0, 194);
            this.plBottom.Size = new System.Drawing.Size(520, 61);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 38);
            this.label1.Name = "label1";
            this.label1.Text = "机器码：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 88);
            this.label2.Name = "label2";
            this.label2.Text = "注册码：";
            // 
            // txtMachineCode
            // 
            this.txtMachineCode.BackColor = System.Drawing.Color.White;
            this.txtMachineCode.Location = new System.Drawing.Point(118, 35);
            this.txtMachineCode.Name = "txtMachineCode";
            this.txtMachineCode.ReadOnly = true;
            this.txtMachineCode.Size = new System.Drawing.Size(350, 26);
            this.txtMachineCode.TabIndex = 1;
            // 
            // txtRegCode
            // 
            this.txtRegCode.Location = new System.Drawing.Point(118, 85);
            this.txtRegCode.Name = "txtRegCode";
            this.txtRegCode.Size = new System.Drawing.Size(350, 26);
            this.txtRegCode.TabIndex = 0;
            // 
            // btReg
            // 
            this.btReg.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btReg.Location = new System.Drawing.Point(50, 12);
            this.btReg.Name = "btReg";
            this.btReg.Size = new System.Drawing.Size(120, 35);
            this.btReg.TabIndex = 2;
            this.btReg.Text = "注册";
            this.btReg.Click += new System.EventHandler(this.btReg_Click);
            // 
            // btOnline
            // 
            this.btOnline.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btOnline.Location = new System.Drawing.Point(200, 12);
            this.btOnline.Name = "btOnline";
            this.btOnline.Size = new System.Drawing.Size(120, 35);
            this.btOnline.TabIndex = 3;
            this.btOnline.Text = "在线注册";
            this.btOnline.Click += new System.EventHandler(this.btOnline_Click);
            // 
            // btImport
            // 
            this.btImport.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btImport.Location = new System.Drawing.Point(350, 12);
            this.btImport.Name = "btImport";
            this.btImport.Size = new System.Drawing.Size(120, 35);
            this.btImport.TabIndex = 4;
            this.btImport.Text = "导入注册";
            this.btImport.Click += new System.EventHandler(this.btImport_Click);
            // 
            // frmReg
            // 
            this.AcceptButton = this.btReg;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 255);
            this.Name = "frmReg";
            this.Text = "软件注册";
            this.plMain.ResumeLayout(false);
            this.plMain.PerformLayout();
            this.plBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMachineCode;
        private System.Windows.Forms.TextBox txtRegCode;
        private Elremex.UI.ExButton btReg;
        private Elremex.UI.ExButtonGray btOnline;
        private Elremex.UI.ExButtonGray btImport;
    }
}
