namespace PeldaVan
{
    partial class frmMarcConfig
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.zDataGrid1.ItemsCountPerPage = 10;
            this.zDataGrid1.Location = new System.Drawing.Point(0, 0);
            this.zDataGrid1.Name = "zDataGrid1";
            this.zDataGrid1.OnlyShowModel = false;
            this.zDataGrid1.ShowBottomlanel = false;
            this.zDataGrid1.ShowControlanel = true;
            this.zDataGrid1.ShowTitlePanel = true;
            this.zDataGrid1.Size = new System.Drawing.Size(778, 595);
            this.zDataGrid1.startGetData = true;
            this.zDataGrid1.TabIndex = 0;
            this.zDataGrid1.tableName = "Marc配置信息列表";
            this.zDataGrid1.TotalItems = 0;
            this.zDataGrid1.Load += new System.EventHandler(this.zDataGrid1_Load);
            // 
            // frmMarcConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.zDataGrid1);
            this.Name = "frmMarcConfig";
            this.Size = new System.Drawing.Size(778, 595);
            this.ResumeLayout(false);

        }

        #endregion

        private Elremex.UI.ZDataGrid zDataGrid1;
    }
}
