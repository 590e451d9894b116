namespace PeldaVan.ConfigUI
{
    partial class ZhongCiManagement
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
            this.btDeleteAll = new Elremex.UI.ExButton();
            this.btAuto = new Elremex.UI.ExButton();
            this.btPlus = new Elremex.UI.ExButton();
            this.btSub = new Elremex.UI.ExButton();
            this.label2 = new System.Windows.Forms.Label();
            this.cbGcd = new System.Windows.Forms.ComboBox();
            this.btImport = new Elremex.UI.ExButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btExport = new Elremex.UI.ExButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.plTop.SuspendLayout();
            this.plMain.SuspendLayout();
            this.plBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // plTop
            // 
            this.plTop.Controls.Add(this.cbGcd);
            this.plTop.Controls.Add(this.label2);
            this.plTop.Size = new System.Drawing.Size(667, 47);
            this.plTop.Controls.SetChildIndex(this.label2, 0);
            this.plTop.Controls.SetChildIndex(this.cbGcd, 0);
            // 
            // plMain
            // 
            this.plMain.Controls.Add(this.zDataGrid1);
            this.plMain.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.plMain.Size = new System.Drawing.Size(667, 399);
            // 
            // plBottom
            // 
            this.plBottom.Controls.Add(this.btExport);
            this.plBottom.Controls.Add(this.btImport);
            this.plBottom.Controls.Add(this.btSub);
            this.plBottom.Controls.Add(this.btPlus);
            this.plBottom.Controls.Add(this.btAuto);
            this.plBottom.Controls.Add(this.btDeleteAll);
            this.plBottom.Location = new System.Drawing.Point(0, 446);
            this.plBottom.Size = new System.Drawing.Size(667, 51);
            this.plBottom.Controls.SetChildIndex(this.btDeleteAll, 0);
            this.plBottom.Controls.SetChildIndex(this.btAuto, 0);
            this.plBottom.Controls.SetChildIndex(this.btPlus, 0);
            this.plBottom.Controls.SetChildIndex(this.btSub, 0);
            this.plBottom.Controls.SetChildIndex(this.btImport, 0);
            this.plBottom.Controls.SetChildIndex(this.btExport, 0);
            // 
            // zDataGrid1
            // 
            this.zDataGrid1.Cansort = true;
            this.zDataGrid1.CurrentPage = 1;
            this.zDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zDataGrid1.ExportWithColumnHeader = true;
            this.zDataGrid1.ExportWithTitle = true;
            this.zDataGrid1.ItemsCountPerPage = 50;
            this.zDataGrid1.Location = new System.Drawing.Point(10, 0);
            this.zDataGrid1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.zDataGrid1.Name = "zDataGrid1";
            this.zDataGrid1.OnlyShowModel = false;
            this.zDataGrid1.ShowBottomlanel = false;
            this.zDataGrid1.ShowControlanel = false;
            this.zDataGrid1.ShowTitlePanel = false;
            this.zDataGrid1.Size = new System.Drawing.Size(647, 399);
            this.zDataGrid1.startGetData = false;
            this.zDataGrid1.TabIndex = 0;
            this.zDataGrid1.tableName = "种次号列表";
            this.zDataGrid1.TotalItems = 0;
            // 
            // btDeleteAll
            // 
            this.btDeleteAll.AutoSize = true;
            this.btDeleteAll.BackColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btDeleteAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btDeleteAll.Command = null;
            this.btDeleteAll.ExActiveBackColor = System.Drawing.Color.FromArgb(0, 110, 204);
            this.btDeleteAll.ExActiveForeColor = System.Drawing.Color.White;
            this.btDeleteAll.ExBackColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btDeleteAll.ExDisableBackColor = System.Drawing.Color.Transparent;
            this.btDeleteAll.ExForeColor = System.Drawing.Color.White;
            this.btDeleteAll.ExHoverBackColor = System.Drawing.Color.FromArgb(51, 160, 255);
            this.btDeleteAll.ExHoverForeColor = System.Drawing.Color.White;
            this.btDeleteAll.FlatAppearance.BorderSize = 0;
            this.btDeleteAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btDeleteAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btDeleteAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDeleteAll.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btDeleteAll.ForeColor = System.Drawing.Color.White;
            this.btDeleteAll.ImageSize = new System.Drawing.Size(16, 16);
            this.btDeleteAll.Location = new System.Drawing.Point(12, 9);
            this.btDeleteAll.Name = "btDeleteAll";
            this.btDeleteAll.Selectable = true;
            this.btDeleteAll.Size = new System.Drawing.Size(88, 30);
            this.btDeleteAll.TabIndex = 1;
            this.btDeleteAll.Text = "删除所有";
            this.btDeleteAll.UseVisualStyleBackColor = false;
            this.btDeleteAll.Click += new System.EventHandler(this.btDeleteAll_Click);
            // 
            // btAuto
            // 
            this.btAuto.AutoSize = true;
            this.btAuto.BackColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btAuto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btAuto.Command = null;
            this.btAuto.ExActiveBackColor = System.Drawing.Color.FromArgb(0, 110, 204);
            this.btAuto.ExActiveForeColor = System.Drawing.Color.White;
            this.btAuto.ExBackColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btAuto.ExDisableBackColor = System.Drawing.Color.Transparent;
            this.btAuto.ExForeColor = System.Drawing.Color.White;
            this.btAuto.ExHoverBackColor = System.Drawing.Color.FromArgb(51, 160, 255);
            this.btAuto.ExHoverForeColor = System.Drawing.Color.White;
            this.btAuto.FlatAppearance.BorderSize = 0;
            this.btAuto.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btAuto.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btAuto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAuto.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btAuto.ForeColor = System.Drawing.Color.White;
            this.btAuto.ImageSize = new System.Drawing.Size(16, 16);
            this.btAuto.Location = new System.Drawing.Point(122, 9);
            this.btAuto.Name = "btAuto";
            this.btAuto.Selectable = true;
            this.btAuto.Size = new System.Drawing.Size(88, 30);
            this.btAuto.TabIndex = 2;
            this.btAuto.Text = "自动生成";
            this.btAuto.UseVisualStyleBackColor = false;
            this.btAuto.Click += new System.EventHandler(this.btAuto_Click);
            // 
            // btPlus
            // 
            this.btPlus.AutoSize = true;
            this.btPlus.BackColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btPlus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btPlus.Command = null;
            this.btPlus.ExActiveBackColor = System.Drawing.Color.FromArgb(0, 110, 204);
            this.btPlus.ExActiveForeColor = System.Drawing.Color.White;
            this.btPlus.ExBackColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btPlus.ExDisableBackColor = System.Drawing.Color.Transparent;
            this.btPlus.ExForeColor = System.Drawing.Color.White;
            this.btPlus.ExHoverBackColor = System.Drawing.Color.FromArgb(51, 160, 255);
            this.btPlus.ExHoverForeColor = System.Drawing.Color.White;
            this.btPlus.FlatAppearance.BorderSize = 0;
            this.btPlus.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btPlus.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btPlus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPlus.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btPlus.ForeColor = System.Drawing.Color.White;
            this.btPlus.ImageSize = new System.Drawing.Size(16, 16);
            this.btPlus.Location = new System.Drawing.Point(232, 9);
            this.btPlus.Name = "btPlus";
            this.btPlus.Selectable = true;
            this.btPlus.Size = new System.Drawing.Size(88, 30);
            this.btPlus.TabIndex = 3;
            this.btPlus.Text = "加1";
            this.btPlus.UseVisualStyleBackColor = false;
            this.btPlus.Click += new System.EventHandler(this.btPlus_Click);
            // 
            // btSub
            // 
            this.btSub.AutoSize = true;
            this.btSub.BackColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btSub.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btSub.Command = null;
            this.btSub.ExActiveBackColor = System.Drawing.Color.FromArgb(0, 110, 204);
            this.btSub.ExActiveForeColor = System.Drawing.Color.White;
            this.btSub.ExBackColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btSub.ExDisableBackColor = System.Drawing.Color.Transparent;
            this.btSub.ExForeColor = System.Drawing.Color.White;
            this.btSub.ExHoverBackColor = System.Drawing.Color.FromArgb(51, 160, 255);
            this.btSub.ExHoverForeColor = System.Drawing.Color.White;
            this.btSub.FlatAppearance.BorderSize = 0;
            this.btSub.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btSub.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btSub.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSub.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btSub.ForeColor = System.Drawing.Color.White;
            this.btSub.ImageSize = new System.Drawing.Size(16, 16);
            this.btSub.Location = new System.Drawing.Point(342, 9);
            this.btSub.Name = "btSub";
            this.btSub.Selectable = true;
            this.btSub.Size = new System.Drawing.Size(88, 30);
            this.btSub.TabIndex = 4;
            this.btSub.Text = "减1";
            this.btSub.UseVisualStyleBackColor = false;
            this.btSub.Click += new System.EventHandler(this.btSub_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(165, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "选择管藏地：";
            // 
            // cbGcd
            // 
            this.cbGcd.DisplayMember = "gcd";
            this.cbGcd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGcd.FormattingEnabled = true;
            this.cbGcd.Location = new System.Drawing.Point(255, 11);
            this.cbGcd.Name = "cbGcd";
            this.cbGcd.Size = new System.Drawing.Size(121, 28);
            this.cbGcd.TabIndex = 4;
            this.cbGcd.ValueMember = "id";
            this.cbGcd.SelectedIndexChanged += new System.EventHandler(this.cbGcd_SelectedIndexChanged);
            // 
            // btImport
            // 
            this.btImport.AutoSize = true;
            this.btImport.BackColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btImport.Command = null;
            this.btImport.ExActiveBackColor = System.Drawing.Color.FromArgb(0, 110, 204);
            this.btImport.ExActiveForeColor = System.Drawing.Color.White;
            this.btImport.ExBackColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btImport.ExDisableBackColor = System.Drawing.Color.Transparent;
            this.btImport.ExForeColor = System.Drawing.Color.White;
            this.btImport.ExHoverBackColor = System.Drawing.Color.FromArgb(51, 160, 255);
            this.btImport.ExHoverForeColor = System.Drawing.Color.White;
            this.btImport.FlatAppearance.BorderSize = 0;
            this.btImport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btImport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btImport.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btImport.ForeColor = System.Drawing.Color.White;
            this.btImport.ImageSize = new System.Drawing.Size(16, 16);
            this.btImport.Location = new System.Drawing.Point(452, 9);
            this.btImport.Name = "btImport";
            this.btImport.Selectable = true;
            this.btImport.Size = new System.Drawing.Size(88, 30);
            this.btImport.TabIndex = 5;
            this.btImport.Text = "导入";
            this.btImport.UseVisualStyleBackColor = false;
            this.btImport.Click += new System.EventHandler(this.btImport_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "文本格式(制表符分隔)|*.txt";
            // 
            // btExport
            // 
            this.btExport.AutoSize = true;
            this.btExport.BackColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btExport.Command = null;
            this.btExport.ExActiveBackColor = System.Drawing.Color.FromArgb(0, 110, 204);
            this.btExport.ExActiveForeColor = System.Drawing.Color.White;
            this.btExport.ExBackColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btExport.ExDisableBackColor = System.Drawing.Color.Transparent;
            this.btExport.ExForeColor = System.Drawing.Color.White;
            this.btExport.ExHoverBackColor = System.Drawing.Color.FromArgb(51, 160, 255);
            this.btExport.ExHoverForeColor = System.Drawing.Color.White;
            this.btExport.FlatAppearance.BorderSize = 0;
            this.btExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExport.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btExport.ForeColor = System.Drawing.Color.White;
            this.btExport.ImageSize = new System.Drawing.Size(16, 16);
            this.btExport.Location = new System.Drawing.Point(562, 9);
            this.btExport.Name = "btExport";
            this.btExport.Selectable = true;
            this.btExport.Size = new System.Drawing.Size(88, 30);
            this.btExport.TabIndex = 6;
            this.btExport.Text = "导出";
            this.btExport.UseVisualStyleBackColor = false;
            this.btExport.Click += new System.EventHandler(this.btExport_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "文本格式(制表符分隔)|*.txt";
            // 
            // ZhongCiManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 497);
            this.Name = "ZhongCiManagement";
            this.Text = "种次号管理";
            this.Load += new System.EventHandler(this.ZhongCiManagement_Load);
            this.plTop.ResumeLayout(false);
            this.plTop.PerformLayout();
            this.plMain.ResumeLayout(false);
            this.plBottom.ResumeLayout(false);
            this.plBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        private Elremex.UI.ZDataGrid zDataGrid1;
        private Elremex.UI.ExButton btDeleteAll;
        private Elremex.UI.ExButton btAuto;
        private Elremex.UI.ExButton btSub;
        private Elremex.UI.ExButton btPlus;
        private System.Windows.Forms.ComboBox cbGcd;
        private System.Windows.Forms.Label label2;
        private Elremex.UI.ExButton btImport;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Elremex.UI.ExButton btExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
