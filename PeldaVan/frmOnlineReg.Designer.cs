namespace PeldaVan {
    partial class frmOnlineReg {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.btGen = new System.Windows.Forms.Button();
            this.txtRegCode = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.plMain.SuspendLayout();
            this.plBottom.SuspendLayout();
            this.SuspendLayout();
            this.plTop.Size = new System.Drawing.Size(524, 48);
            this.plMain.Controls.Add(this.txtPwd);
            this.plMain.Controls.Add(this.txtRegCode);
            this.plMain.Controls.Add(this.label47);
            this.plMain.Controls.Add(this.label48);
            this.plMain.Location = new System.Drawing.Point(0, 48);
            this.plMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.plMain.Size = new System.Drawing.Size(524, 224);
            this.plBottom.Controls.Add(this.btGen);
            this.plBottom.Location = new System.Drawing.Point(0, 272);
            this.plBottom.Size = new System.Drawing.Size(524, 74);
            this.plBottom.Controls.SetChildIndex(this.btGen, 0);
            this.btGen.Location = new System.Drawing.Point(168, 10);
            this.btGen.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btGen.Name = "btGen";
            this.btGen.Size = new System.Drawing.Size(188, 45);
            this.btGen.TabIndex = 21;
            this.btGen.Text = "注册";
            this.btGen.UseVisualStyleBackColor = true;
            this.btGen.Click += new System.EventHandler(this.btGen_Click);
            this.txtRegCode.Location = new System.Drawing.Point(130, 71);
            this.txtRegCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtRegCode.Name = "txtRegCode";
            this.txtRegCode.Size = new System.Drawing.Size(334, 27);
            this.txtRegCode.TabIndex = 18;
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(42, 153);
            this.label47.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(84, 20);
            this.label47.TabIndex = 19;
            this.label47.Text = "注册密码：";
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(42, 76);
            this.label48.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(69, 20);
            this.label48.TabIndex = 17;
            this.label48.Text = "注册码：";
            this.txtPwd.Location = new System.Drawing.Point(130, 148);
            this.txtPwd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(334, 27);
            this.txtPwd.TabIndex = 22;
            this.txtPwd.UseSystemPasswordChar = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 346);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "frmOnlineReg";
            this.Text = "在线注册";
            this.plMain.ResumeLayout(false);
            this.plMain.PerformLayout();
            this.plBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btGen;
        private System.Windows.Forms.TextBox txtRegCode;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txtPwd;
    }
}
