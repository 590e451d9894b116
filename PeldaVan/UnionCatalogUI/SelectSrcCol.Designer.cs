namespace PeldaVan.UnionCatalogUI {
    partial class SelectSrcCol {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCondition = new Elremex.UI.ExWaterMarkTextBox();
            this.dataGridView1 = new Elremex.UI.ExDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btOk = new Elremex.UI.ExButton();
            this.plMain.SuspendLayout();
            this.plBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.plTop.Size = new System.Drawing.Size(426, 56);
            this.plMain.Controls.Add(this.dataGridView1);
            this.plMain.Controls.Add(this.txtCondition);
            this.plMain.Controls.Add(this.label2);
            this.plMain.Location = new System.Drawing.Point(0, 56);
            this.plMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.plMain.Size = new System.Drawing.Size(426, 317);
            this.plBottom.Controls.Add(this.btOk);
            this.plBottom.Location = new System.Drawing.Point(0, 373);
            this.plBottom.Size = new System.Drawing.Size(426, 62);
            this.plBottom.Controls.SetChildIndex(this.btOk, 0);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(42, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = " 请输入列名：";
            this.txtCondition.BorderColor = System.Drawing.Color.DarkGray;
            this.txtCondition.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtCondition.ForeColor = System.Drawing.Color.Gray;
            this.txtCondition.HeightLightColor = System.Drawing.Color.FromArgb(51, 160, 255);
            this.txtCondition.Location = new System.Drawing.Point(138, 11);
            this.txtCondition.Name = "txtCondition";
            this.txtCondition.Size = new System.Drawing.Size(214, 25);
            this.txtCondition.TabIndex = 2;
            this.txtCondition.Text = "请输入列名";
            this.txtCondition.WaterMarkText = "请输入列名";
            this.txtCondition.TextChanged += new System.EventHandler(this.txtCondition_TextChanged);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderColor = System.Drawing.Color.FromArgb(195, 195, 195);
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            headerStyle.Font = new System.Drawing.Font("微软雅黑", 10F);
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeight = 37;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dataGridView1.Location = new System.Drawing.Point(46, 42);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyle.BackColor = System.Drawing.Color.White;
            rowHeaderStyle.Font = new System.Drawing.Font("微软雅黑", 10F);
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 37;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowBorder = true;
            this.dataGridView1.Size = new System.Drawing.Size(306, 260);
            this.dataGridView1.TabIndex = 5;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "列名";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.btOk.AutoSize = true;
            this.btOk.BackColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btOk.Command = null;
            this.btOk.ExActiveBackColor = System.Drawing.Color.FromArgb(0, 110, 204);
            this.btOk.ExActiveForeColor = System.Drawing.Color.White;
            this.btOk.ExBackColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btOk.ExDisableBackColor = System.Drawing.Color.Transparent;
            this.btOk.ExForeColor = System.Drawing.Color.White;
            this.btOk.ExHoverBackColor = System.Drawing.Color.FromArgb(51, 160, 255);
            this.btOk.ExHoverForeColor = System.Drawing.Color.White;
            this.btOk.FlatAppearance.BorderSize = 0;
            this.btOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btOk.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btOk.ForeColor = System.Drawing.Color.White;
            this.btOk.ImageSize = new System.Drawing.Size(16, 16);
            this.btOk.Location = new System.Drawing.Point(153, 14);
            this.btOk.Name = "btOk";
            this.btOk.Selectable = true;
            this.btOk.Size = new System.Drawing.Size(120, 35);
            this.btOk.TabIndex = 8;
            this.btOk.Text = "选定";
            this.btOk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btOk.UseVisualStyleBackColor = false;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 435);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "SelectSrcCol";
            this.Text = "选择映射列名";
            this.plMain.ResumeLayout(false);
            this.plMain.PerformLayout();
            this.plBottom.ResumeLayout(false);
            this.plBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private Elremex.UI.ExWaterMarkTextBox txtCondition;
        private System.Windows.Forms.Label label2;
        private Elremex.UI.ExDataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private Elremex.UI.ExButton btOk;
    }
}
