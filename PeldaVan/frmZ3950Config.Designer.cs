namespace PeldaVan
{
    partial class frmZ3950Config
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
            this.plEdit = new System.Windows.Forms.Panel();
            this.lbMode = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtIp = new System.Windows.Forms.TextBox();
            this.btSave = new Elremex.UI.ExButton();
            this.btCancel = new Elremex.UI.ExButtonGray();
            this.btCurrent = new Elremex.UI.ExButton();
            this.btTest = new Elremex.UI.ExButton();
            this.plEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // zDataGrid1
            // 
            this.zDataGrid1.Cansort = true;
            this.zDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zDataGrid1.ExportWithColumnHeader = true;
            this.zDataGrid1.Name = "zDataGrid1";
            this.zDataGrid1.ShowBottomlanel = false;
            this.zDataGrid1.ShowControlanel = true;
            this.zDataGrid1.ShowTitlePanel = true;
            this.zDataGrid1.startGetData = false;
            this.zDataGrid1.TabIndex = 0;
            this.zDataGrid1.tableName = "图书数据服务器列表";
            // 
            // plEdit
            // 
            this.plEdit.Controls.Add(this.lbMode);
            this.plEdit.Controls.Add(this.label1);
            this.plEdit.Controls.Add(this.txtName);
            this.plEdit.Controls.Add(this.label2);
            this.plEdit.Controls.Add(this.txtIp);
            this.plEdit.Controls.Add(this.btSave);
            this.plEdit.Controls.Add(this.btCancel);
            this.plEdit.Controls.Add(this.btCurrent);
            this.plEdit.Controls.Add(this.btTest);
            this.plEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plEdit.Name = "plEdit";
            this.plEdit.Size = new System.Drawing.Size(778, 120);
            // 
            // lbMode
            // 
            this.lbMode.AutoSize = true;
            this.lbMode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.lbMode.Location = new System.Drawing.Point(10, 12);
            this.lbMode.Name = "lbMode";
            this.lbMode.Text = "新增服务器：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 45);
            this.label1.Name = "label1";
            this.label1.Text = "名称：";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(55, 42);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 23);
            this.txtName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(270, 45);
            this.label2.Name = "label2";
            this.label2.Text = "地址：";
            // 
            // txtIp
            // 
            this.txtIp.Location = new System.Drawing.Point(315, 42);
            this.txtIp.Name = "txtIp";
            this.txtIp.Size = new System.Drawing.Size(280, 23);
            this.txtIp.TabIndex = 2;
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(605, 39);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 30);
            this.btSave.TabIndex = 3;
            this.btSave.Text = "保存";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(690, 39);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 30);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "取消";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btCurrent
            // 
            this.btCurrent.Location = new System.Drawing.Point(10, 80);
            this.btCurrent.Name = "btCurrent";
            this.btCurrent.Size = new System.Drawing.Size(150, 30);
            this.btCurrent.TabIndex = 5;
            this.btCurrent.Text = "设为当前服务器";
            this.btCurrent.Click += new System.EventHandler(this.btCurrent_Click);
            // 
            // btTest
            // 
            this.btTest.Location = new System.Drawing.Point(170, 80);
            this.btTest.Name = "btTest";
            this.btTest.Size = new System.Drawing.Size(150, 30);
            this.btTest.TabIndex = 6;
            this.btTest.Text = "测试选中服务器";
            this.btTest.Click += new System.EventHandler(this.btTest_Click);
            // 
            // frmZ3950Config
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.zDataGrid1);
            this.Controls.Add(this.plEdit);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "frmZ3950Config";
            this.Size = new System.Drawing.Size(778, 668);
            this.plEdit.ResumeLayout(false);
            this.plEdit.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Elremex.UI.ZDataGrid zDataGrid1;
        private System.Windows.Forms.Panel plEdit;
        private System.Windows.Forms.Label lbMode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtIp;
        private Elremex.UI.ExButton btSave;
        private Elremex.UI.ExButtonGray btCancel;
        private Elremex.UI.ExButton btCurrent;
        private Elremex.UI.ExButton btTest;
    }
}
