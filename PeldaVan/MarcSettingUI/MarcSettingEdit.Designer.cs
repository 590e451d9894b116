namespace PeldaVan.MarcSettingUI
{
    partial class MarcSettingEdit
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.cbField = new System.Windows.Forms.ComboBox();
            this.txtSubField = new System.Windows.Forms.TextBox();
            this.cbDBField = new System.Windows.Forms.ComboBox();
            this.btSave = new Elremex.UI.ExButton();
            this.btCancel = new Elremex.UI.ExButtonGray();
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
            this.plMain.Controls.Add(this.label1);
            this.plMain.Controls.Add(this.label2);
            this.plMain.Controls.Add(this.label3);
            this.plMain.Controls.Add(this.label4);
            this.plMain.Controls.Add(this.txtName);
            this.plMain.Controls.Add(this.cbField);
            this.plMain.Controls.Add(this.txtSubField);
            this.plMain.Controls.Add(this.cbDBField);
            this.plMain.Location = new System.Drawing.Point(0, 44);
            this.plMain.Size = new System.Drawing.Size(412, 220);
            // 
            // plBottom
            // 
            this.plBottom.Controls.Add(this.btSave);
            this.plBottom.Controls.Add(this.btCancel);
            this.plBottom.Location = new System.Drawing.Point(0, 264);
            this.plBottom.Size = new System.Drawing.Size(412, 61);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 33);
            this.label1.Name = "label1";
            this.label1.Text = "名　　称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 78);
            this.label2.Name = "label2";
            this.label2.Text = "MARC字段：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(40, 123);
            this.label3.Name = "label3";
            this.label3.Text = "子 字 段：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(40, 168);
            this.label4.Name = "label4";
            this.label4.Text = "数据库字段：";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(145, 30);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(220, 26);
            this.txtName.TabIndex = 0;
            // 
            // cbField
            // 
            this.cbField.Location = new System.Drawing.Point(145, 75);
            this.cbField.MaxDropDownItems = 15;
            this.cbField.Name = "cbField";
            this.cbField.Size = new System.Drawing.Size(220, 28);
            this.cbField.TabIndex = 1;
            // 
            // txtSubField
            // 
            this.txtSubField.Location = new System.Drawing.Point(145, 120);
            this.txtSubField.MaxLength = 1;
            this.txtSubField.Name = "txtSubField";
            this.txtSubField.Size = new System.Drawing.Size(220, 26);
            this.txtSubField.TabIndex = 2;
            // 
            // cbDBField
            // 
            this.cbDBField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDBField.Location = new System.Drawing.Point(145, 165);
            this.cbDBField.MaxDropDownItems = 15;
            this.cbDBField.Name = "cbDBField";
            this.cbDBField.Size = new System.Drawing.Size(220, 28);
            this.cbDBField.TabIndex = 3;
            // 
            // btSave
            // 
            this.btSave.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btSave.Location = new System.Drawing.Point(56, 12);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(120, 35);
            this.btSave.TabIndex = 4;
            this.btSave.Text = "保存";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btCancel.Location = new System.Drawing.Point(236, 12);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(120, 35);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "取消";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // MarcSettingEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 325);
            this.Name = "MarcSettingEdit";
            this.plMain.ResumeLayout(false);
            this.plMain.PerformLayout();
            this.plBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.ComboBox cbField;
        private System.Windows.Forms.TextBox txtSubField;
        private System.Windows.Forms.ComboBox cbDBField;
        private Elremex.UI.ExButton btSave;
        private Elremex.UI.ExButtonGray btCancel;
    }
}
