namespace PeldaVan
{
    partial class frmAd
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
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbText = new System.Windows.Forms.Label();
            this.btReg = new Elremex.UI.ExButton();
            this.btClose = new Elremex.UI.ExButtonGray();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.lbTitle.Location = new System.Drawing.Point(20, 20);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(380, 34);
            this.lbTitle.Text = "北创联合编目系统";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbText
            // 
            this.lbText.Location = new System.Drawing.Point(30, 64);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(360, 70);
            this.lbText.Text = "您使用的是未注册版本。\r\n请向软件供应商获取注册码，注册后将不再显示此提示。";
            this.lbText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btReg
            // 
            this.btReg.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btReg.Location = new System.Drawing.Point(75, 150);
            this.btReg.Name = "btReg";
            this.btReg.Size = new System.Drawing.Size(120, 35);
            this.btReg.TabIndex = 0;
            this.btReg.Text = "立即注册";
            this.btReg.Click += new System.EventHandler(this.btReg_Click);
            // 
            // btClose
            // 
            this.btClose.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btClose.Location = new System.Drawing.Point(225, 150);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(120, 35);
            this.btClose.TabIndex = 1;
            this.btClose.Text = "关闭";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // frmAd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(420, 210);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.btReg);
            this.Controls.Add(this.btClose);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件注册";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbText;
        private Elremex.UI.ExButton btReg;
        private Elremex.UI.ExButtonGray btClose;
    }
}
