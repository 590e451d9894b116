namespace PeldaVan
{
    partial class frmAddBook
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.zDataGrid1 = new Elremex.UI.ZDataGrid();
            this.SuspendLayout();
            // 
            // zDataGrid1
            // 
            this.zDataGrid1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.zDataGrid1.Cansort = true;
            this.zDataGrid1.CurrentPage = 1;
            this.zDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zDataGrid1.ExportWithColumnHeader = true;
            this.zDataGrid1.ExportWithTitle = false;
            this.zDataGrid1.ItemsCountPerPage = 50;
            this.zDataGrid1.Location = new System.Drawing.Point(0, 0);
            this.zDataGrid1.Name = "zDataGrid1";
            this.zDataGrid1.OnlyShowModel = false;
            this.zDataGrid1.ShowBottomlanel = true;
            this.zDataGrid1.ShowControlanel = true;
            this.zDataGrid1.ShowTitlePanel = true;
            this.zDataGrid1.Size = new System.Drawing.Size(778, 668);
            this.zDataGrid1.startGetData = false;
            this.zDataGrid1.TabIndex = 0;
            this.zDataGrid1.tableName = "图书典藏列表";
            this.zDataGrid1.TotalItems = 0;
            // 
            // frmAddBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.zDataGrid1);
            this.Name = "frmAddBook";
            this.Size = new System.Drawing.Size(778, 668);
            this.Load += new System.EventHandler(this.frmAddBook_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Elremex.UI.ZDataGrid zDataGrid1;
    }
}
