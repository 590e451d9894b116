namespace PeldaVan.UnionCatalogUI
{
    partial class ExportMarc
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
            this.txtItemId = new System.Windows.Forms.TextBox();
            this.txtIndex = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtGcd = new System.Windows.Forms.TextBox();
            this.plMain.SuspendLayout();
            this.plBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // plTop
            // 
            this.plTop.Size = new System.Drawing.Size(412, 44);
            // 
            // plMain
            // 
            this.plMain.Controls.Add(this.txtGcd);
            this.plMain.Controls.Add(this.txtItemId);
            this.plMain.Controls.Add(this.txtIndex);
            this.plMain.Controls.Add(this.label4);
            this.plMain.Controls.Add(this.label3);
            this.plMain.Controls.Add(this.label2);
            this.plMain.Location = new System.Drawing.Point(0, 44);
            this.plMain.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.plMain.Size = new System.Drawing.Size(412, 270);
            // 
            // plBottom
            // 
            this.plBottom.Controls.Add(this.btCancel);
            this.plBottom.Controls.Add(this.btAdd);
            this.plBottom.Location = new System.Drawing.Point(0, 314);
            this.plBottom.Size = new System.Drawing.Size(412, 61);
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
            this.btAdd.Text = "导出";
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // txtItemId
            // 
            this.txtItemId.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtItemId.Location = new System.Drawing.Point(143, 55);
            this.txtItemId.Name = "txtItemId";
            this.txtItemId.Size = new System.Drawing.Size(211, 26);
            this.txtItemId.TabIndex = 199;
            this.txtItemId.Text = "905$b";
            // 
            // txtIndex
            // 
            this.txtIndex.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIndex.Location = new System.Drawing.Point(143, 91);
            this.txtIndex.Name = "txtIndex";
            this.txtIndex.Size = new System.Drawing.Size(211, 26);
            this.txtIndex.TabIndex = 198;
            this.txtIndex.Text = "905$s";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(73, 130);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 20);
            this.label4.TabIndex = 196;
            this.label4.Text = "馆藏地：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(73, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 20);
            this.label3.TabIndex = 195;
            this.label3.Text = "索取号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(58, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 20);
            this.label2.TabIndex = 194;
            this.label2.Text = "条码编号：";
            // 
            // txtGcd
            // 
            this.txtGcd.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtGcd.Location = new System.Drawing.Point(143, 127);
            this.txtGcd.Name = "txtGcd";
            this.txtGcd.Size = new System.Drawing.Size(211, 26);
            this.txtGcd.TabIndex = 200;
            this.txtGcd.Text = "905$a";
            // 
            // ExportMarc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 375);
            this.Name = "ExportMarc";
            this.Text = "典藏信息映射";
            this.plMain.ResumeLayout(false);
            this.plMain.PerformLayout();
            this.plBottom.ResumeLayout(false);
            this.plBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        private Elremex.UI.ExButtonGray btCancel;
        private Elremex.UI.ExButton btAdd;
        private System.Windows.Forms.TextBox txtItemId;
        private System.Windows.Forms.TextBox txtIndex;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtGcd;
    }
}
