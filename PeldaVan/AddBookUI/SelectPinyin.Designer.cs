namespace PeldaVan.AddBookUI
{
    partial class SelectPinyin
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
            this.dataGridView1 = new Elremex.UI.ExDataGridView();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btOk = new Elremex.UI.ExButton();
            this.plTop.SuspendLayout();
            this.plMain.SuspendLayout();
            this.plBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // plTop
            // 
            this.plTop.Controls.Add(this.label1);
            this.plTop.Size = new System.Drawing.Size(400, 80);
            this.plTop.Controls.SetChildIndex(this.label1, 0);
            // 
            // plMain
            // 
            this.plMain.Controls.Add(this.dataGridView1);
            this.plMain.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.plMain.Size = new System.Drawing.Size(400, 240);
            // 
            // plBottom
            // 
            this.plBottom.Controls.Add(this.btOk);
            this.plBottom.Size = new System.Drawing.Size(400, 60);
            this.plBottom.Controls.SetChildIndex(this.btOk, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 50);
            this.label1.Name = "label1";
            this.label1.Text = "责任者有多种读音，请选择著者号：";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderColor = System.Drawing.Color.FromArgb(195, 195, 195);
            this.dataGridView1.ColumnHeadersHeight = 32;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTotal,
            this.colValue});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowBorder = true;
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // colTotal
            // 
            this.colTotal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTotal.HeaderText = "拼音";
            this.colTotal.Name = "colTotal";
            this.colTotal.ReadOnly = true;
            // 
            // colValue
            // 
            this.colValue.HeaderText = "著者号";
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            this.colValue.Width = 120;
            // 
            // btOk
            // 
            this.btOk.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btOk.Location = new System.Drawing.Point(140, 12);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(120, 35);
            this.btOk.TabIndex = 1;
            this.btOk.Text = "选定";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // SelectPinyin
            // 
            this.ClientSize = new System.Drawing.Size(400, 380);
            this.Name = "SelectPinyin";
            this.Text = "选择著者号";
            this.plTop.ResumeLayout(false);
            this.plTop.PerformLayout();
            this.plMain.ResumeLayout(false);
            this.plBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private Elremex.UI.ExDataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private Elremex.UI.ExButton btOk;
    }
}
