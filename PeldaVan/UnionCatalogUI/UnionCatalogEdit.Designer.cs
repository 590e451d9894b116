namespace PeldaVan.UnionCatalogUI
{
    partial class UnionCatalogEdit
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Elremex.UI.ExButtonGray btCancel;
        private Elremex.UI.ExButton btSave;
        private Elremex.UI.ExButton btSearch;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btCancel = new Elremex.UI.ExButtonGray();
            this.btSave = new Elremex.UI.ExButton();
            this.btSearch = new Elremex.UI.ExButton();
            this.plMain.SuspendLayout();
            this.plBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // plTop
            // 
            this.plTop.Size = new System.Drawing.Size(760, 44);
            // 
            // plMain
            // 
            this.plMain.Controls.Add(this.btSearch);
            this.plMain.Size = new System.Drawing.Size(760, 386);
            // 
            // plBottom
            // 
            this.plBottom.Controls.Add(this.btCancel);
            this.plBottom.Controls.Add(this.btSave);
            this.plBottom.Location = new System.Drawing.Point(0, 430);
            this.plBottom.Size = new System.Drawing.Size(760, 60);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btCancel.Location = new System.Drawing.Point(220, 12);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(120, 35);
            this.btCancel.TabIndex = 101;
            this.btCancel.Text = "取消";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btSave
            // 
            this.btSave.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btSave.Location = new System.Drawing.Point(420, 12);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(120, 35);
            this.btSave.TabIndex = 100;
            this.btSave.Text = "保存";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btSearch
            // 
            this.btSearch.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(60, 28);
            this.btSearch.Text = "查询";
            this.btSearch.Visible = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // UnionCatalogEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(760, 490);
            this.Name = "UnionCatalogEdit";
            this.Text = "新增书目";
            this.plMain.ResumeLayout(false);
            this.plBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
