namespace PeldaVan.UnionCatalogUI
{
    partial class SqlImportStep1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Elremex.UI.ExButtonGray btCancel;
        private Elremex.UI.ExButton btNext;
        private System.Windows.Forms.ComboBox cbBookStore;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbBookInfo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDbPwd;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtDbUser;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtdbName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.LinkLabel linkLabel1;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btCancel = new Elremex.UI.ExButtonGray();
            this.btNext = new Elremex.UI.ExButton();
            this.cbBookInfo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbBookStore = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDbPwd = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDbUser = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtdbName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.plMain.SuspendLayout();
            this.plBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // plTop
            // 
            this.plTop.Size = new System.Drawing.Size(559, 47);
            // 
            // plMain
            // 
            this.plMain.Controls.Add(this.linkLabel1);
            this.plMain.Controls.Add(this.txtDbPwd);
            this.plMain.Controls.Add(this.label7);
            this.plMain.Controls.Add(this.txtDbUser);
            this.plMain.Controls.Add(this.label6);
            this.plMain.Controls.Add(this.txtdbName);
            this.plMain.Controls.Add(this.label5);
            this.plMain.Controls.Add(this.txtServerName);
            this.plMain.Controls.Add(this.label8);
            this.plMain.Controls.Add(this.cbBookStore);
            this.plMain.Controls.Add(this.label4);
            this.plMain.Controls.Add(this.cbBookInfo);
            this.plMain.Controls.Add(this.label3);
            this.plMain.Size = new System.Drawing.Size(559, 382);
            // 
            // plBottom
            // 
            this.plBottom.Controls.Add(this.btCancel);
            this.plBottom.Controls.Add(this.btNext);
            this.plBottom.Location = new System.Drawing.Point(0, 429);
            this.plBottom.Size = new System.Drawing.Size(559, 66);
            this.plBottom.Controls.SetChildIndex(this.btNext, 0);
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
            this.btCancel.ExHoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btCancel.ExHoverForeColor = System.Drawing.Color.Black;
            this.btCancel.FlatAppearance.BorderSize = 0;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btCancel.ForeColor = System.Drawing.Color.Black;
            this.btCancel.ImageSize = new System.Drawing.Size(16, 16);
            this.btCancel.Location = new System.Drawing.Point(96, 16);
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
            this.btNext.Location = new System.Drawing.Point(317, 16);
            this.btNext.Name = "btNext";
            this.btNext.Selectable = true;
            this.btNext.Size = new System.Drawing.Size(120, 35);
            this.btNext.TabIndex = 7;
            this.btNext.Text = "下一步";
            this.btNext.UseVisualStyleBackColor = false;
            this.btNext.Click += new System.EventHandler(this.btNext_Click);
            // 
            // cbBookInfo
            // 
            this.cbBookInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBookInfo.FormattingEnabled = true;
            this.cbBookInfo.Location = new System.Drawing.Point(219, 222);
            this.cbBookInfo.Name = "cbBookInfo";
            this.cbBookInfo.Size = new System.Drawing.Size(229, 28);
            this.cbBookInfo.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(122, 226);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "编目表：";
            // 
            // cbBookStore
            // 
            this.cbBookStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBookStore.FormattingEnabled = true;
            this.cbBookStore.Location = new System.Drawing.Point(219, 269);
            this.cbBookStore.Name = "cbBookStore";
            this.cbBookStore.Size = new System.Drawing.Size(229, 28);
            this.cbBookStore.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(122, 272);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "典藏表：";
            // 
            // txtDbPwd
            // 
            this.txtDbPwd.Location = new System.Drawing.Point(219, 173);
            this.txtDbPwd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDbPwd.Name = "txtDbPwd";
            this.txtDbPwd.PasswordChar = '*';
            this.txtDbPwd.Size = new System.Drawing.Size(229, 27);
            this.txtDbPwd.TabIndex = 29;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(92, 180);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(99, 20);
            this.label7.TabIndex = 28;
            this.label7.Text = "数据库密码：";
            // 
            // txtDbUser
            // 
            this.txtDbUser.Location = new System.Drawing.Point(219, 130);
            this.txtDbUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDbUser.Name = "txtDbUser";
            this.txtDbUser.Size = new System.Drawing.Size(229, 27);
            this.txtDbUser.TabIndex = 27;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(77, 134);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(114, 20);
            this.label6.TabIndex = 26;
            this.label6.Text = "数据库用户名：";
            // 
            // txtdbName
            // 
            this.txtdbName.Location = new System.Drawing.Point(219, 84);
            this.txtdbName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtdbName.Name = "txtdbName";
            this.txtdbName.Size = new System.Drawing.Size(229, 27);
            this.txtdbName.TabIndex = 25;
            this.txtdbName.WordWrap = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(92, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 20);
            this.label5.TabIndex = 24;
            this.label5.Text = "数据库名称：";
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new System.Drawing.Point(219, 38);
            this.txtServerName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(229, 27);
            this.txtServerName.TabIndex = 23;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(77, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(114, 20);
            this.label8.TabIndex = 22;
            this.label8.Text = "数据库服务器：";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(454, 226);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(39, 20);
            this.linkLabel1.TabIndex = 30;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "获取";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // SqlImportStep1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(559, 495);
            this.Name = "SqlImportStep1";
            this.Text = "SQL导入-选择数据源";
            this.Load += new System.EventHandler(this.SqlImportStep1_Load);
            this.plMain.ResumeLayout(false);
            this.plMain.PerformLayout();
            this.plBottom.ResumeLayout(false);
            this.plBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
