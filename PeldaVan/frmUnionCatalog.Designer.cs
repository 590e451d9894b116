namespace PeldaVan
{
    partial class frmUnionCatalog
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.zDataGrid1 = new Elremex.UI.ZDataGrid();
            this.btDownLoadMarc = new Elremex.UI.ExImageButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btImportMarc = new Elremex.UI.ExImageButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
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
            this.zDataGrid1.TabIndex = 1;
            this.zDataGrid1.tableName = "编目管理列表";
            this.zDataGrid1.TotalItems = 0;
            // 
            // btDownLoadMarc
            // 
            this.btDownLoadMarc.BackgroundImage = global::PeldaVan.Properties.Resources.marc_下载;
            this.btDownLoadMarc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btDownLoadMarc.Command = null;
            this.btDownLoadMarc.ExActiveBackgroundImage = global::PeldaVan.Properties.Resources.marc下载_激活;
            this.btDownLoadMarc.ExBackgroundImage = global::PeldaVan.Properties.Resources.marc_下载;
            this.btDownLoadMarc.ExHoverBackgroundImage = global::PeldaVan.Properties.Resources.marc_下载_悬浮;
            this.btDownLoadMarc.FlatAppearance.BorderSize = 0;
            this.btDownLoadMarc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btDownLoadMarc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btDownLoadMarc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDownLoadMarc.Location = new System.Drawing.Point(181, 36);
            this.btDownLoadMarc.Name = "btDownLoadMarc";
            this.btDownLoadMarc.Selectable = true;
            this.btDownLoadMarc.Size = new System.Drawing.Size(25, 25);
            this.btDownLoadMarc.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btDownLoadMarc, "Marc数据导出");
            this.btDownLoadMarc.UseVisualStyleBackColor = true;
            this.btDownLoadMarc.Click += new System.EventHandler(this.btDownLoadMarc_Click);
            // 
            // btImportMarc
            // 
            this.btImportMarc.BackgroundImage = global::PeldaVan.Properties.Resources.marc导入_正常;
            this.btImportMarc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btImportMarc.Command = null;
            this.btImportMarc.ExActiveBackgroundImage = global::PeldaVan.Properties.Resources.marc导入_激活;
            this.btImportMarc.ExBackgroundImage = global::PeldaVan.Properties.Resources.marc导入_正常;
            this.btImportMarc.ExHoverBackgroundImage = global::PeldaVan.Properties.Resources.marc导入_悬浮;
            this.btImportMarc.FlatAppearance.BorderSize = 0;
            this.btImportMarc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btImportMarc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btImportMarc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btImportMarc.Location = new System.Drawing.Point(214, 36);
            this.btImportMarc.Margin = new System.Windows.Forms.Padding(5);
            this.btImportMarc.Name = "btImportMarc";
            this.btImportMarc.Selectable = true;
            this.btImportMarc.Size = new System.Drawing.Size(25, 25);
            this.btImportMarc.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btImportMarc, "导入Marc数据");
            this.btImportMarc.UseVisualStyleBackColor = true;
            this.btImportMarc.Click += new System.EventHandler(this.btImportMarc_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "ISO文件 (*.iso)|*.iso";
            // 
            // frmUnionCatalog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btImportMarc);
            this.Controls.Add(this.btDownLoadMarc);
            this.Controls.Add(this.zDataGrid1);
            this.Name = "frmUnionCatalog";
            this.Size = new System.Drawing.Size(778, 668);
            this.Load += new System.EventHandler(this.frmUnionCatalog_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Elremex.UI.ZDataGrid zDataGrid1;
        private Elremex.UI.ExImageButton btDownLoadMarc;
        private System.Windows.Forms.ToolTip toolTip1;
        private Elremex.UI.ExImageButton btImportMarc;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
