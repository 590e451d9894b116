namespace PeldaVan.UnionCatalogUI
{
    partial class SelectTb_Info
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
            this.zDataGrid1 = new Elremex.UI.ZDataGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.btOk = new Elremex.UI.ExButton();
            this.btCancel = new Elremex.UI.ExButtonGray();
            this.plTop.SuspendLayout();
            this.plMain.SuspendLayout();
            this.plBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // plTop
            // 
            this.plTop.Controls.Add(this.label1);
            this.plTop.Size = new System.Drawing.Size(760, 80);
            this.plTop.Controls.SetChildIndex(this.label1, 0);
            // 
            // plMain
            // 
            this.plMain.Controls.Add(this.zDataGrid1);
            this.plMain.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.plMain.Size = new System.Drawing.Size(760, 330);
            // 
            // plBottom
            // 
            this.plBottom.Controls.Add(this.btCancel);
            this.plBottom.Controls.Add(this.btOk);
            this.plBottom.Size = new System.Drawing.Size(760, 60);
            this.plBottom.Controls.SetChildIndex(this.btOk, 0);
            this.plBottom.Controls.SetChildIndex(this.btCancel, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 50);
            this.label1.Name = "label1";
            this.label1.Text = "该ISBN对应多条书目，请选择其中一条（双击或点“选定”）：";
            // 
            // zDataGrid1
            // 
            this.zDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zDataGrid1.Name = "zDataGrid1";
            this.zDataGrid1.ShowBottomlanel = false;
            this.zDataGrid1.ShowControlanel = false;
            this.zDataGrid1.ShowTitlePanel = false;
            this.zDataGrid1.startGetData = false;
            this.zDataGrid1.TabIndex = 0;
            this.zDataGrid1.tableName = "书目列表";
            // 
            // btOk
            // 
            this.btOk.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btOk.Location = new System.Drawing.Point(250, 12);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(120, 35);
            this.btOk.TabIndex = 1;
            this.btOk.Text = "选定";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btCancel.Location = new System.Drawing.Point(390, 12);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(120, 35);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "取消";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // SelectTb_Info
            // 
            this.ClientSize = new System.Drawing.Size(760, 470);
            this.Name = "SelectTb_Info";
            this.Text = "选择书目";
            this.Load += new System.EventHandler(this.SelectTb_Info_Load);
            this.plTop.ResumeLayout(false);
            this.plTop.PerformLayout();
            this.plMain.ResumeLayout(false);
            this.plBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Elremex.UI.ZDataGrid zDataGrid1;
        private System.Windows.Forms.Label label1;
        private Elremex.UI.ExButton btOk;
        private Elremex.UI.ExButtonGray btCancel;
    }
}
