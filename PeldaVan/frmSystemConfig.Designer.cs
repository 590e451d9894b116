namespace PeldaVan
{
    partial class frmSystemConfig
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
            this.grpDb = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDbName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDbUser = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDbPwd = new System.Windows.Forms.TextBox();
            this.btTest = new Elremex.UI.ExButton();
            this.btSaveDb = new Elremex.UI.ExButton();
            this.btInitDb = new Elremex.UI.ExButton();
            this.grpUser = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtLoginUser = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtOldPwd = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtNewPwd = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNewPwd2 = new System.Windows.Forms.TextBox();
            this.btSaveUser = new Elremex.UI.ExButton();
            this.grpTool = new System.Windows.Forms.GroupBox();
            this.btZhongCi = new Elremex.UI.ExButton();
            this.btSqlImport = new Elremex.UI.ExButton();
            this.grpOption = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbIndexType = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbMarcEncoding = new System.Windows.Forms.ComboBox();
            this.cbLocal = new System.Windows.Forms.CheckBox();
            this.cbServer = new System.Windows.Forms.CheckBox();
            this.cbTitle = new System.Windows.Forms.CheckBox();
            this.cbZchInStore = new System.Windows.Forms.CheckBox();
            this.cbDebug = new System.Windows.Forms.CheckBox();
            this.grpPlace = new System.Windows.Forms.GroupBox();
            this.zDataGrid1 = new Elremex.UI.ZDataGrid();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPlaceId = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPlaceName = new System.Windows.Forms.TextBox();
            this.btPlaceAdd = new Elremex.UI.ExButton();
            this.btPlaceEdit = new Elremex.UI.ExButton();
            this.btPlaceDelete = new Elremex.UI.ExButton();
            this.label13 = new System.Windows.Forms.Label();
            this.grpDb.SuspendLayout();
            this.grpUser.SuspendLayout();
            this.grpTool.SuspendLayout();
            this.grpOption.SuspendLayout();
            this.grpPlace.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDb
            // 
            this.grpDb.Location = new System.Drawing.Point(10, 10);
            this.grpDb.Name = "grpDb";
            this.grpDb.Size = new System.Drawing.Size(370, 205);
            this.grpDb.TabStop = false;
            this.grpDb.Text = "数据库连接";
            this.grpDb.Controls.Add(this.label1);
            this.grpDb.Controls.Add(this.txtServer);
            this.grpDb.Controls.Add(this.label2);
            this.grpDb.Controls.Add(this.txtDbName);
            this.grpDb.Controls.Add(this.label3);
            this.grpDb.Controls.Add(this.txtDbUser);
            this.grpDb.Controls.Add(this.label4);
            this.grpDb.Controls.Add(this.txtDbPwd);
            this.grpDb.Controls.Add(this.btTest);
            this.grpDb.Controls.Add(this.btSaveDb);
            this.grpDb.Controls.Add(this.btInitDb);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 33);
            this.label1.Name = "label1";
            this.label1.Text = "服务器地址：";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(105, 30);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(250, 23);
            this.txtServer.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 65);
            this.label2.Name = "label2";
            this.label2.Text = "数据库名：";
            // 
            // txtDbName
            // 
            this.txtDbName.Location = new System.Drawing.Point(105, 62);
            this.txtDbName.Name = "txtDbName";
            this.txtDbName.Size = new System.Drawing.Size(250, 23);
            this.txtDbName.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 97);
            this.label3.Name = "label3";
            this.label3.Text = "用户名：";
            // 
            // txtDbUser
            // 
            this.txtDbUser.Location = new System.Drawing.Point(105, 94);
            this.txtDbUser.Name = "txtDbUser";
            this.txtDbUser.Size = new System.Drawing.Size(250, 23);
            this.txtDbUser.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 129);
            this.label4.Name = "label4";
            this.label4.Text = "密码：";
            // 
            // txtDbPwd
            // 
            this.txtDbPwd.Location = new System.Drawing.Point(105, 126);
            this.txtDbPwd.Name = "txtDbPwd";
            this.txtDbPwd.Size = new System.Drawing.Size(250, 23);
            this.txtDbPwd.TabIndex = 4;
            this.txtDbPwd.PasswordChar = '*';
            // 
            // btTest
            // 
            this.btTest.Location = new System.Drawing.Point(15, 160);
            this.btTest.Name = "btTest";
            this.btTest.Size = new System.Drawing.Size(105, 30);
            this.btTest.TabIndex = 5;
            this.btTest.Text = "测试连接";
            this.btTest.Click += new System.EventHandler(this.btTest_Click);
            // 
            // btSaveDb
            // 
            this.btSaveDb.Location = new System.Drawing.Point(130, 160);
            this.btSaveDb.Name = "btSaveDb";
            this.btSaveDb.Size = new System.Drawing.Size(105, 30);
            this.btSaveDb.TabIndex = 6;
            this.btSaveDb.Text = "保存连接";
            this.btSaveDb.Click += new System.EventHandler(this.btSaveDb_Click);
            // 
            // btInitDb
            // 
            this.btInitDb.Location = new System.Drawing.Point(245, 160);
            this.btInitDb.Name = "btInitDb";
            this.btInitDb.Size = new System.Drawing.Size(110, 30);
            this.btInitDb.TabIndex = 7;
            this.btInitDb.Text = "初始化数据库";
            this.btInitDb.Click += new System.EventHandler(this.btInitDb_Click);
            // 
            // grpUser
            // 
            this.grpUser.Location = new System.Drawing.Point(10, 225);
            this.grpUser.Name = "grpUser";
            this.grpUser.Size = new System.Drawing.Size(370, 205);
            this.grpUser.TabStop = false;
            this.grpUser.Text = "操作员";
            this.grpUser.Controls.Add(this.label5);
            this.grpUser.Controls.Add(this.txtLoginUser);
            this.grpUser.Controls.Add(this.label6);
            this.grpUser.Controls.Add(this.txtOldPwd);
            this.grpUser.Controls.Add(this.label7);
            this.grpUser.Controls.Add(this.txtNewPwd);
            this.grpUser.Controls.Add(this.label8);
            this.grpUser.Controls.Add(this.txtNewPwd2);
            this.grpUser.Controls.Add(this.btSaveUser);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 33);
            this.label5.Name = "label5";
            this.label5.Text = "登录名：";
            // 
            // txtLoginUser
            // 
            this.txtLoginUser.Location = new System.Drawing.Point(105, 30);
            this.txtLoginUser.Name = "txtLoginUser";
            this.txtLoginUser.Size = new System.Drawing.Size(250, 23);
            this.txtLoginUser.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 65);
            this.label6.Name = "label6";
            this.label6.Text = "原密码：";
            // 
            // txtOldPwd
            // 
            this.txtOldPwd.Location = new System.Drawing.Point(105, 62);
            this.txtOldPwd.Name = "txtOldPwd";
            this.txtOldPwd.Size = new System.Drawing.Size(250, 23);
            this.txtOldPwd.TabIndex = 9;
            this.txtOldPwd.PasswordChar = '*';
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 97);
            this.label7.Name = "label7";
            this.label7.Text = "新密码：";
            // 
            // txtNewPwd
            // 
            this.txtNewPwd.Location = new System.Drawing.Point(105, 94);
            this.txtNewPwd.Name = "txtNewPwd";
            this.txtNewPwd.Size = new System.Drawing.Size(250, 23);
            this.txtNewPwd.TabIndex = 10;
            this.txtNewPwd.PasswordChar = '*';
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 129);
            this.label8.Name = "label8";
            this.label8.Text = "确认密码：";
            // 
            // txtNewPwd2
            // 
            this.txtNewPwd2.Location = new System.Drawing.Point(105, 126);
            this.txtNewPwd2.Name = "txtNewPwd2";
            this.txtNewPwd2.Size = new System.Drawing.Size(250, 23);
            this.txtNewPwd2.TabIndex = 11;
            this.txtNewPwd2.PasswordChar = '*';
            // 
            // btSaveUser
            // 
            this.btSaveUser.Location = new System.Drawing.Point(105, 160);
            this.btSaveUser.Name = "btSaveUser";
            this.btSaveUser.Size = new System.Drawing.Size(120, 30);
            this.btSaveUser.TabIndex = 12;
            this.btSaveUser.Text = "保存操作员";
            this.btSaveUser.Click += new System.EventHandler(this.btSaveUser_Click);
            // 
            // grpTool
            // 
            this.grpTool.Location = new System.Drawing.Point(10, 440);
            this.grpTool.Name = "grpTool";
            this.grpTool.Size = new System.Drawing.Size(370, 80);
            this.grpTool.TabStop = false;
            this.grpTool.Text = "工具";
            this.grpTool.Controls.Add(this.btZhongCi);
            this.grpTool.Controls.Add(this.btSqlImport);
            // 
            // btZhongCi
            // 
            this.btZhongCi.Location = new System.Drawing.Point(15, 32);
            this.btZhongCi.Name = "btZhongCi";
            this.btZhongCi.Size = new System.Drawing.Size(160, 30);
            this.btZhongCi.TabIndex = 13;
            this.btZhongCi.Text = "种次号管理";
            this.btZhongCi.Click += new System.EventHandler(this.btZhongCi_Click);
            // 
            // btSqlImport
            // 
            this.btSqlImport.Location = new System.Drawing.Point(195, 32);
            this.btSqlImport.Name = "btSqlImport";
            this.btSqlImport.Size = new System.Drawing.Size(160, 30);
            this.btSqlImport.TabIndex = 14;
            this.btSqlImport.Text = "SQL导入";
            this.btSqlImport.Click += new System.EventHandler(this.btSqlImport_Click);
            // 
            // grpOption
            // 
            this.grpOption.Location = new System.Drawing.Point(390, 10);
            this.grpOption.Name = "grpOption";
            this.grpOption.Size = new System.Drawing.Size(378, 205);
            this.grpOption.TabStop = false;
            this.grpOption.Text = "选项";
            this.grpOption.Controls.Add(this.label9);
            this.grpOption.Controls.Add(this.cbIndexType);
            this.grpOption.Controls.Add(this.label10);
            this.grpOption.Controls.Add(this.cbMarcEncoding);
            this.grpOption.Controls.Add(this.cbLocal);
            this.grpOption.Controls.Add(this.cbServer);
            this.grpOption.Controls.Add(this.cbTitle);
            this.grpOption.Controls.Add(this.cbZchInStore);
            this.grpOption.Controls.Add(this.cbDebug);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 33);
            this.label9.Name = "label9";
            this.label9.Text = "索书号生成方式：";
            // 
            // cbIndexType
            // 
            this.cbIndexType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIndexType.Location = new System.Drawing.Point(130, 30);
            this.cbIndexType.Name = "cbIndexType";
            this.cbIndexType.Size = new System.Drawing.Size(230, 25);
            this.cbIndexType.TabIndex = 15;
            this.cbIndexType.SelectedIndexChanged += new System.EventHandler(this.cbIndexType_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 65);
            this.label10.Name = "label10";
            this.label10.Text = "MARC编码：";
            // 
            // cbMarcEncoding
            // 
            this.cbMarcEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMarcEncoding.Location = new System.Drawing.Point(130, 62);
            this.cbMarcEncoding.Name = "cbMarcEncoding";
            this.cbMarcEncoding.Size = new System.Drawing.Size(230, 25);
            this.cbMarcEncoding.TabIndex = 16;
            this.cbMarcEncoding.SelectedIndexChanged += new System.EventHandler(this.cbMarcEncoding_SelectedIndexChanged);
            // 
            // cbLocal
            // 
            this.cbLocal.AutoSize = true;
            this.cbLocal.Location = new System.Drawing.Point(15, 100);
            this.cbLocal.Name = "cbLocal";
            this.cbLocal.TabIndex = 17;
            this.cbLocal.Text = "编目时查询本地书目";
            this.cbLocal.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
            // 
            // cbServer
            // 
            this.cbServer.AutoSize = true;
            this.cbServer.Location = new System.Drawing.Point(195, 100);
            this.cbServer.Name = "cbServer";
            this.cbServer.TabIndex = 18;
            this.cbServer.Text = "编目时查询在线服务器";
            this.cbServer.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
            // 
            // cbTitle
            // 
            this.cbTitle.AutoSize = true;
            this.cbTitle.Location = new System.Drawing.Point(15, 132);
            this.cbTitle.Name = "cbTitle";
            this.cbTitle.TabIndex = 19;
            this.cbTitle.Text = "在线查询按题名";
            this.cbTitle.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
            // 
            // cbZchInStore
            // 
            this.cbZchInStore.AutoSize = true;
            this.cbZchInStore.Location = new System.Drawing.Point(195, 132);
            this.cbZchInStore.Name = "cbZchInStore";
            this.cbZchInStore.TabIndex = 20;
            this.cbZchInStore.Text = "种次号按馆藏地分别计数";
            this.cbZchInStore.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
            // 
            // cbDebug
            // 
            this.cbDebug.AutoSize = true;
            this.cbDebug.Location = new System.Drawing.Point(15, 164);
            this.cbDebug.Name = "cbDebug";
            this.cbDebug.TabIndex = 21;
            this.cbDebug.Text = "调试模式";
            this.cbDebug.CheckedChanged += new System.EventHandler(this.option_CheckedChanged);
            // 
            // grpPlace
            // 
            this.grpPlace.Location = new System.Drawing.Point(390, 225);
            this.grpPlace.Name = "grpPlace";
            this.grpPlace.Size = new System.Drawing.Size(378, 430);
            this.grpPlace.TabStop = false;
            this.grpPlace.Text = "馆藏地";
            this.grpPlace.Controls.Add(this.zDataGrid1);
            this.grpPlace.Controls.Add(this.label11);
            this.grpPlace.Controls.Add(this.txtPlaceId);
            this.grpPlace.Controls.Add(this.label12);
            this.grpPlace.Controls.Add(this.txtPlaceName);
            this.grpPlace.Controls.Add(this.btPlaceAdd);
            this.grpPlace.Controls.Add(this.btPlaceEdit);
            this.grpPlace.Controls.Add(this.btPlaceDelete);
            this.grpPlace.Controls.Add(this.label13);
            // 
            // zDataGrid1
            // 
            this.zDataGrid1.Location = new System.Drawing.Point(10, 25);
            this.zDataGrid1.Name = "zDataGrid1";
            this.zDataGrid1.ShowBottomlanel = false;
            this.zDataGrid1.ShowControlanel = false;
            this.zDataGrid1.ShowTitlePanel = false;
            this.zDataGrid1.Size = new System.Drawing.Size(358, 300);
            this.zDataGrid1.startGetData = false;
            this.zDataGrid1.TabIndex = 22;
            this.zDataGrid1.tableName = "馆藏地列表";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 343);
            this.label11.Name = "label11";
            this.label11.Text = "代码：";
            // 
            // txtPlaceId
            // 
            this.txtPlaceId.Location = new System.Drawing.Point(55, 340);
            this.txtPlaceId.Name = "txtPlaceId";
            this.txtPlaceId.Size = new System.Drawing.Size(100, 23);
            this.txtPlaceId.TabIndex = 23;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(165, 343);
            this.label12.Name = "label12";
            this.label12.Text = "名称：";
            // 
            // txtPlaceName
            // 
            this.txtPlaceName.Location = new System.Drawing.Point(210, 340);
            this.txtPlaceName.Name = "txtPlaceName";
            this.txtPlaceName.Size = new System.Drawing.Size(158, 23);
            this.txtPlaceName.TabIndex = 24;
            // 
            // btPlaceAdd
            // 
            this.btPlaceAdd.Location = new System.Drawing.Point(10, 375);
            this.btPlaceAdd.Name = "btPlaceAdd";
            this.btPlaceAdd.Size = new System.Drawing.Size(80, 30);
            this.btPlaceAdd.TabIndex = 25;
            this.btPlaceAdd.Text = "新增";
            this.btPlaceAdd.Click += new System.EventHandler(this.btPlaceAdd_Click);
            // 
            // btPlaceEdit
            // 
            this.btPlaceEdit.Location = new System.Drawing.Point(100, 375);
            this.btPlaceEdit.Name = "btPlaceEdit";
            this.btPlaceEdit.Size = new System.Drawing.Size(90, 30);
            this.btPlaceEdit.TabIndex = 26;
            this.btPlaceEdit.Text = "修改名称";
            this.btPlaceEdit.Click += new System.EventHandler(this.btPlaceEdit_Click);
            // 
            // btPlaceDelete
            // 
            this.btPlaceDelete.Location = new System.Drawing.Point(200, 375);
            this.btPlaceDelete.Name = "btPlaceDelete";
            this.btPlaceDelete.Size = new System.Drawing.Size(80, 30);
            this.btPlaceDelete.TabIndex = 27;
            this.btPlaceDelete.Text = "删除";
            this.btPlaceDelete.Click += new System.EventHandler(this.btPlaceDelete_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 410);
            this.label13.Name = "label13";
            this.label13.Text = "双击列表中的一行可将其填入输入框；“修改名称”改选中的馆藏地。";
            this.label13.ForeColor = System.Drawing.Color.Gray;
            // 
            // frmSystemConfig
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.grpDb);
            this.Controls.Add(this.grpUser);
            this.Controls.Add(this.grpTool);
            this.Controls.Add(this.grpOption);
            this.Controls.Add(this.grpPlace);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "frmSystemConfig";
            this.Size = new System.Drawing.Size(778, 668);
            this.grpDb.ResumeLayout(false);
            this.grpDb.PerformLayout();
            this.grpUser.ResumeLayout(false);
            this.grpUser.PerformLayout();
            this.grpTool.ResumeLayout(false);
            this.grpTool.PerformLayout();
            this.grpOption.ResumeLayout(false);
            this.grpOption.PerformLayout();
            this.grpPlace.ResumeLayout(false);
            this.grpPlace.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpDb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDbName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDbUser;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtDbPwd;
        private Elremex.UI.ExButton btTest;
        private Elremex.UI.ExButton btSaveDb;
        private Elremex.UI.ExButton btInitDb;
        private System.Windows.Forms.GroupBox grpUser;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtLoginUser;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtOldPwd;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtNewPwd;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtNewPwd2;
        private Elremex.UI.ExButton btSaveUser;
        private System.Windows.Forms.GroupBox grpTool;
        private Elremex.UI.ExButton btZhongCi;
        private Elremex.UI.ExButton btSqlImport;
        private System.Windows.Forms.GroupBox grpOption;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbIndexType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbMarcEncoding;
        private System.Windows.Forms.CheckBox cbLocal;
        private System.Windows.Forms.CheckBox cbServer;
        private System.Windows.Forms.CheckBox cbTitle;
        private System.Windows.Forms.CheckBox cbZchInStore;
        private System.Windows.Forms.CheckBox cbDebug;
        private System.Windows.Forms.GroupBox grpPlace;
        private Elremex.UI.ZDataGrid zDataGrid1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtPlaceId;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtPlaceName;
        private Elremex.UI.ExButton btPlaceAdd;
        private Elremex.UI.ExButton btPlaceEdit;
        private Elremex.UI.ExButton btPlaceDelete;
        private System.Windows.Forms.Label label13;
    }
}
