namespace PeldaVan.ConfigUI
{
    partial class ZchEdit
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
            this.txtTpNme = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSnMax = new System.Windows.Forms.TextBox();
            this.btSave = new Elremex.UI.ExButton();
            this.btCancel = new Elremex.UI.ExButtonGray();
            this.plMain.SuspendLayout();
            this.plBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // plMain
            // 
            this.plMain.Controls.Add(this.txtSnMax);
            this.plMain.Controls.Add(this.label2);
            this.plMain.Controls.Add(this.txtTpNme);
            this.plMain.Controls.Add(this.label1);
            this.plMain.Size = new System.Drawing.Size(360, 110);
            // 
            // plBottom
            // 
            this.plBottom.Controls.Add(this.btCancel);
            this.plBottom.Controls.Add(this.btSave);
            this.plBottom.Size = new System.Drawing.Size(360, 60);
            this.plBottom.Controls.SetChildIndex(this.btSave, 0);
            this.plBottom.Controls.SetChildIndex(this.btCancel, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 23);
            this.label1.Name = "label1";
            this.label1.Text = "分类号：";
            // 
            // txtTpNme
            // 
            this.txtTpNme.Location = new System.Drawing.Point(120, 20);
            this.txtTpNme.Name = "txtTpNme";
            this.txtTpNme.ReadOnly = true;
            this.txtTpNme.Size = new System.Drawing.Size(190, 26);
            this.txtTpNme.TabIndex = 0;
            this.txtTpNme.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 63);
            this.label2.Name = "label2";
            this.label2.Text = "种次号：";
            // 
            // txtSnMax
            // 
            this.txtSnMax.Location = new System.Drawing.Point(120, 60);
            this.txtSnMax.Name = "txtSnMax";
            this.txtSnMax.Size = new System.Drawing.Size(190, 26);
            this.txtSnMax.TabIndex = 1;
            // 
            // btSave
            // 
            this.btSave.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btSave.Location = new System.Drawing.Point(50, 12);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(120, 35);
            this.btSave.TabIndex = 2;
            this.btSave.Text = "保存";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btCancel.Location = new System.Drawing.Point(190, 12);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(120, 35);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "取消";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // ZchEdit
            // 
            this.AcceptButton = this.btSave;
            this.ClientSize = new System.Drawing.Size(360, 214);
            this.Name = "ZchEdit";
            this.Text = "修改种次号";
            this.plMain.ResumeLayout(false);
            this.plMain.PerformLayout();
            this.plBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTpNme;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSnMax;
        private Elremex.UI.ExButton btSave;
        private Elremex.UI.ExButtonGray btCancel;
    }
}
