namespace PeldaVan.UnionCatalogUI
{
    partial class SqlImportStep2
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

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btCancel = new Elremex.UI.ExButtonGray();
            this.btNext = new Elremex.UI.ExButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.infoDatagridView = new System.Windows.Forms.DataGridView();
            this.infoId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mapId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NotEqual = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.notNull = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.mapKey = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.bookDatagrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.plMain.SuspendLayout();
            this.plBottom.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoDatagridView)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bookDatagrid)).BeginInit();
            this.SuspendLayout();
            // 
            // plTop
            // 
            this.plTop.Size = new System.Drawing.Size(851, 47);
            // 
            // plMain
            // 
            this.plMain.Controls.Add(this.tabControl1);
            this.plMain.Size = new System.Drawing.Size(851, 363);
            // 
            // plBottom
            // 
            this.plBottom.Controls.Add(this.linkLabel1);
            this.plBottom.Controls.Add(this.btCancel);
            this.plBottom.Controls.Add(this.btNext);
            this.plBottom.Location = new System.Drawing.Point(0, 410);
            this.plBottom.Size = new System.Drawing.Size(851, 66);
            this.plBottom.Controls.SetChildIndex(this.btNext, 0);
            this.plBottom.Controls.SetChildIndex(this.btCancel, 0);
            this.plBottom.Controls.SetChildIndex(this.linkLabel1, 0);
            // 
            // btCancel
            // 
            this.btCancel.AutoSize = true;
            this.btCancel.BackColor = System.Drawing.Color.Silver;
            this.btCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btCancel.Command = null;
            this.btCancel.ExActiveBackColor = System.Drawing.Color.Gray;
            this.btCancel.ExActiveForeColor = System.Drawing.Color.Black;
            this.btCancel.ExBackColor = System.Drawing.Color.Silver;
            this.btCancel.ExDisableBackColor = System.Drawing.Color.Transparent;
            this.btCancel.ExForeColor = System.Drawing.Color.Black;
            this.btCancel.ExHoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btCancel.ExHoverForeColor = System.Drawing.Color.Black;
            this.btCancel.FlatAppearance.BorderSize = 0;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btCancel.ForeColor = System.Drawing.Color.Black;
            this.btCancel.ImageSize = new System.Drawing.Size(16, 16);
            this.btCancel.Location = new System.Drawing.Point(278, 19);
            this.btCancel.Name = "btCancel";
            this.btCancel.Selectable = true;
            this.btCancel.Size = new System.Drawing.Size(120, 35);
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btNext
            // 
            this.btNext.AutoSize = true;
            this.btNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(138)))), ((int)(((byte)(255)))));
            this.btNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btNext.Command = null;
            this.btNext.ExActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(110)))), ((int)(((byte)(204)))));
            this.btNext.ExActiveForeColor = System.Drawing.Color.White;
            this.btNext.ExBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(138)))), ((int)(((byte)(255)))));
            this.btNext.ExDisableBackColor = System.Drawing.Color.Transparent;
            this.btNext.ExForeColor = System.Drawing.Color.White;
            this.btNext.ExHoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.btNext.ExHoverForeColor = System.Drawing.Color.White;
            this.btNext.FlatAppearance.BorderSize = 0;
            this.btNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btNext.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btNext.ForeColor = System.Drawing.Color.White;
            this.btNext.ImageSize = new System.Drawing.Size(16, 16);
            this.btNext.Location = new System.Drawing.Point(515, 19);
            this.btNext.Name = "btNext";
            this.btNext.Selectable = true;
            this.btNext.Size = new System.Drawing.Size(120, 35);
            this.btNext.TabIndex = 7;
            this.btNext.Text = "开始转换";
            this.btNext.UseVisualStyleBackColor = false;
            this.btNext.Click += new System.EventHandler(this.btNext_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(851, 363);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.infoDatagridView);
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(843, 330);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "编目表";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // infoDatagridView
            // 
            this.infoDatagridView.AllowUserToAddRows = false;
            this.infoDatagridView.AllowUserToDeleteRows = false;
            this.infoDatagridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.infoDatagridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.infoId,
            this.mapId,
            this.NotEqual,
            this.notNull,
            this.mapKey});
            this.infoDatagridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoDatagridView.Location = new System.Drawing.Point(3, 3);
            this.infoDatagridView.Name = "infoDatagridView";
            this.infoDatagridView.RowTemplate.Height = 23;
            this.infoDatagridView.Size = new System.Drawing.Size(837, 324);
            this.infoDatagridView.TabIndex = 0;
            this.infoDatagridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.infoDatagridView_CellClick);
            // 
            // infoId
            // 
            this.infoId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.infoId.HeaderText = "编目表列名";
            this.infoId.Name = "infoId";
            this.infoId.ReadOnly = true;
            // 
            // mapId
            // 
            this.mapId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.mapId.HeaderText = "映射列名";
            this.mapId.Name = "mapId";
            this.mapId.ReadOnly = true;
            // 
            // NotEqual
            // 
            this.NotEqual.HeaderText = "唯一值";
            this.NotEqual.Name = "NotEqual";
            // 
            // notNull
            // 
            this.notNull.HeaderText = "不可为空";
            this.notNull.Name = "notNull";
            // 
            // mapKey
            // 
            this.mapKey.HeaderText = "映射主键";
            this.mapKey.Name = "mapKey";
            this.mapKey.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.mapKey.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.bookDatagrid);
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(843, 330);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "典藏表";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // bookDatagrid
            // 
            this.bookDatagrid.AllowUserToAddRows = false;
            this.bookDatagrid.AllowUserToDeleteRows = false;
            this.bookDatagrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.bookDatagrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewCheckBoxColumn2});
            this.bookDatagrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bookDatagrid.Location = new System.Drawing.Point(3, 3);
            this.bookDatagrid.Name = "bookDatagrid";
            this.bookDatagrid.RowTemplate.Height = 23;
            this.bookDatagrid.Size = new System.Drawing.Size(837, 324);
            this.bookDatagrid.TabIndex = 1;
            this.bookDatagrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.infoDatagridView_CellClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.HeaderText = "编目表列名";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "映射列名";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "唯一值";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.HeaderText = "不可为空";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(757, 26);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(69, 20);
            this.linkLabel1.TabIndex = 9;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "查看帮助";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // SqlImportStep2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(851, 476);
            this.Name = "SqlImportStep2";
            this.Text = "SQL导入-映射字段";
            this.Load += new System.EventHandler(this.SqlImportStep2_Load);
            this.plMain.ResumeLayout(false);
            this.plBottom.ResumeLayout(false);
            this.plBottom.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infoDatagridView)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bookDatagrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Elremex.UI.ExButtonGray btCancel;
        private Elremex.UI.ExButton btNext;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView infoDatagridView;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView bookDatagrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn infoId;
        private System.Windows.Forms.DataGridViewTextBoxColumn mapId;
        private System.Windows.Forms.DataGridViewCheckBoxColumn NotEqual;
        private System.Windows.Forms.DataGridViewCheckBoxColumn notNull;
        private System.Windows.Forms.DataGridViewCheckBoxColumn mapKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
