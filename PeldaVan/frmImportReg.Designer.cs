namespace PeldaVan {
    partial class frmImportReg {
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
            this.label48 = new System.Windows.Forms.Label();
            this.plMain.SuspendLayout();
            this.plBottom.SuspendLayout();
            this.SuspendLayout();
            this.plTop.Size = new System.Drawing.Size(439, 48);
            this.plMain.Controls.Add(this.txtRegCode);
            this.plMain.Controls.Add(this.label48);
            this.plMain.Location = new System.Drawing.Point(0, 48);
            this.plMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.plMain.Size = new System.Drawing.Size(439, 209);
            this.plBottom.Controls.Add(this.btGen);
            this.plBottom.Location = new System.Drawing.Point(0, 257);
            this.plBottom.Size = new System.Drawing.Size(439, 68);
            this.plBottom.Controls.SetChildIndex(this.btGen, 0);
            this.btGen.Location = new System.Drawing.Point(120, 21);
            this.btGen.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btGen.Name = "btGen";
            this.btGen.Size = new System.Drawing.Size(188, 33);
            this.btGen.TabIndex = 21;
            this.btGen.Text = "注册";
            this.btGen.UseVisualStyleBackColor = true;
            this.btGen.Click += new System.EventHandler(this.btGen_Click);
            this.txtRegCode.Location = new System.Drawing.Point(95, 68);
            this.txtRegCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtRegCode.Name = "txtRegCode";
            this.txtRegCode.Size = new System.Drawing.Size(306, 27);
            this.txtRegCode.TabIndex = 18;
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(18, 71);
            this.label48.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(69, 20);
            this.label48.TabIndex = 17;
            this.label48.Text = "导入码：";
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 325);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "frmImportReg";
            this.Text = "变更到本台机器注册";
            this.plMain.ResumeLayout(false);
            this.plMain.PerformLayout();
            this.plBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btGen;
        private System.Windows.Forms.TextBox txtRegCode;
        private System.Windows.Forms.Label label48;
    }
}
