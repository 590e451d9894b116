namespace PeldaVan.UnionCatalogUI
{
    partial class ImportMarc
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
            this.btCancel = new Elremex.UI.ExButtonGray();
            this.btAdd = new Elremex.UI.ExButton();
            this.txtBatch = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbMarcEncoding = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbTotal = new System.Windows.Forms.Label();
            this.txtItemId = new System.Windows.Forms.TextBox();
            this.txtIndex = new System.Windows.Forms.TextBox();
            this.txtGcd = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbImport905 = new System.Windows.Forms.CheckBox();
            this.plMain.SuspendLayout();
            this.plBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // plTop
            // 
            this.plTop.Size = new System.Drawing.Size(431, 44);
            // 
            // plMain
            // 
            this.plMain.Controls.Add(this.txtItemId);
            this.plMain.Controls.Add(this.txtIndex);
            this.plMain.Controls.Add(this.txtGcd);
            this.plMain.Controls.Add(this.label4);
            this.plMain.Controls.Add(this.label3);
            this.plMain.Controls.Add(this.label2);
            this.plMain.Controls.Add(this.cbImport905);
            this.plMain.Controls.Add(this.lbTotal);
            this.plMain.Controls.Add(this.label8);
            this.plMain.Controls.Add(this.cbMarcEncoding);
            this.plMain.Controls.Add(this.label7);
            this.plMain.Controls.Add(this.label6);
            this.plMain.Controls.Add(this.txtBatch);
            this.plMain.Controls.Add(this.label5);
            this.plMain.Location = new System.Drawing.Point(0, 44);
            this.plMain.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.plMain.Size = new System.Drawing.Size(431, 354);
            // 
            // plBottom
            // 
            this.plBottom.Controls.Add(this.btCancel);
            this.plBottom.Controls.Add(this.btAdd);
            this.plBottom.Location = new System.Drawing.Point(0, 398);
            this.plBottom.Size = new System.Drawing.Size(431, 61);
            this.plBottom.Controls.SetChildIndex(this.btAdd, 0);
            this.plBottom.Controls.SetChildIndex(this.btCancel, 0);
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
            this.btCancel.ExHoverBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btCancel.ExHoverForeColor = System.Drawing.Color.Black;
            this.btCancel.FlatAppearance.BorderSize = 0;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btCancel.ForeColor = System.Drawing.Color.Black;
            this.btCancel.ImageSize = new System.Drawing.Size(16, 16);
            this.btCancel.Location = new System.Drawing.Point(246, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Selectable = true;
            this.btCancel.Size = new System.Drawing.Size(120, 35);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "关闭";
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btAdd
            // 
            this.btAdd.AutoSize = true;
            this.btAdd.BackColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btAdd.Command = null;
            this.btAdd.ExActiveBackColor = System.Drawing.Color.FromArgb(0, 110, 204);
            this.btAdd.ExActiveForeColor = System.Drawing.Color.White;
            this.btAdd.ExBackColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btAdd.ExDisableBackColor = System.Drawing.Color.Transparent;
            this.btAdd.ExForeColor = System.Drawing.Color.White;
            this.btAdd.ExHoverBackColor = System.Drawing.Color.FromArgb(51, 160, 255);
            this.btAdd.ExHoverForeColor = System.Drawing.Color.White;
            this.btAdd.FlatAppearance.BorderSize = 0;
            this.btAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAdd.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btAdd.ForeColor = System.Drawing.Color.White;
            this.btAdd.ImageSize = new System.Drawing.Size(16, 16);
            this.btAdd.Location = new System.Drawing.Point(56, 6);
            this.btAdd.Name = "btAdd";
            this.btAdd.Selectable = true;
            this.btAdd.Size = new System.Drawing.Size(120, 35);
            this.btAdd.TabIndex = 5;
            this.btAdd.Text = "导入";
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // txtBatch
            // 
            this.txtBatch.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBatch.Location = new System.Drawing.Point(147, 240);
            this.txtBatch.Name = "txtBatch";
            this.txtBatch.Size = new System.Drawing.Size(211, 26);
            this.txtBatch.TabIndex = 187;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(62, 243);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 20);
            this.label5.TabIndex = 186;
            this.label5.Text = "导入批次：";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(52, 269);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(360, 71);
            this.label6.TabIndex = 188;
            this.label6.Text = "说明：导入批次可用于后期查询，任何时候均可根据此批次查询此次导入的数据情况，默认批次格式是根据当前的日期格式产生，您可根据具体情况自定义！";
            // 
            // cbMarcEncoding
            // 
            this.cbMarcEncoding.FormattingEnabled = true;
            this.cbMarcEncoding.Items.AddRange(new object[] {
            "GB2312",
            "Unicode",
            "UTF-8"});
            this.cbMarcEncoding.Location = new System.Drawing.Point(147, 14);
            this.cbMarcEncoding.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbMarcEncoding.Name = "cbMarcEncoding";
            this.cbMarcEncoding.Size = new System.Drawing.Size(185, 28);
            this.cbMarcEncoding.TabIndex = 190;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(32, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(114, 20);
            this.label7.TabIndex = 189;
            this.label7.Text = "文件编码格式：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(62, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 20);
            this.label8.TabIndex = 191;
            this.label8.Text = "记录条数：";
            // 
            // lbTotal
            // 
            this.lbTotal.AutoSize = true;
            this.lbTotal.ForeColor = System.Drawing.Color.FromArgb(0, 111, 211);
            this.lbTotal.Location = new System.Drawing.Point(152, 53);
            this.lbTotal.Name = "lbTotal";
            this.lbTotal.Size = new System.Drawing.Size(18, 20);
            this.lbTotal.TabIndex = 192;
            this.lbTotal.Text = "0";
            // 
            // txtItemId
            // 
            this.txtItemId.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtItemId.Location = new System.Drawing.Point(147, 119);
            this.txtItemId.Name = "txtItemId";
            this.txtItemId.Size = new System.Drawing.Size(211, 26);
            this.txtItemId.TabIndex = 199;
            this.txtItemId.Text = "905$b";
            // 
            // txtIndex
            // 
            this.txtIndex.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIndex.Location = new System.Drawing.Point(147, 155);
            this.txtIndex.Name = "txtIndex";
            this.txtIndex.Size = new System.Drawing.Size(211, 26);
            this.txtIndex.TabIndex = 198;
            this.txtIndex.Text = "905$s";
            // 
            // txtGcd
            // 
            this.txtGcd.DisplayMember = "gcd";
            this.txtGcd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtGcd.FormattingEnabled = true;
            this.txtGcd.Location = new System.Drawing.Point(147, 191);
            this.txtGcd.Name = "txtGcd";
            this.txtGcd.Size = new System.Drawing.Size(211, 28);
            this.txtGcd.TabIndex = 197;
            this.txtGcd.ValueMember = "id";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(77, 194);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 20);
            this.label4.TabIndex = 196;
            this.label4.Text = "馆藏地：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(77, 158);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 20);
            this.label3.TabIndex = 195;
            this.label3.Text = "索取号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(62, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 20);
            this.label2.TabIndex = 194;
            this.label2.Text = "条码编号：";
            // 
            // cbImport905
            // 
            this.cbImport905.AutoSize = true;
            this.cbImport905.Location = new System.Drawing.Point(36, 85);
            this.cbImport905.Name = "cbImport905";
            this.cbImport905.Size = new System.Drawing.Size(118, 24);
            this.cbImport905.TabIndex = 193;
            this.cbImport905.Text = "导入典藏信息";
            this.cbImport905.UseVisualStyleBackColor = true;
            // 
            // ImportMarc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 459);
            this.Name = "ImportMarc";
            this.Text = "导入Marc数据";
            this.plMain.ResumeLayout(false);
            this.plMain.PerformLayout();
            this.plBottom.ResumeLayout(false);
            this.plBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        private Elremex.UI.ExButtonGray btCancel;
        private Elremex.UI.ExButton btAdd;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtBatch;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbMarcEncoding;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbTotal;
        private System.Windows.Forms.TextBox txtItemId;
        private System.Windows.Forms.TextBox txtIndex;
        private System.Windows.Forms.ComboBox txtGcd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbImport905;
    }
}
