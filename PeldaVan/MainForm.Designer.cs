namespace PeldaVan
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btUnionCataLog = new Elremex.UI.ExSelectedButton();
            this.btAddBook = new Elremex.UI.ExSelectedButton();
            this.btSystemSetting = new Elremex.UI.ExSelectedButton();
            this.btMarcSetting = new Elremex.UI.ExSelectedButton();
            this.btZ3950Setting = new Elremex.UI.ExSelectedButton();
            this.btAbout = new Elremex.UI.ExSelectedButton();
            this.btAd = new Elremex.UI.ExSelectedButton();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.contentPanel = new Elremex.UI.ExUserPanel();
            this.topPanel = new System.Windows.Forms.Panel();
            this.btMin = new Elremex.UI.ExImageButton();
            this.btnMaxBox = new Elremex.UI.ExImageButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btClose = new Elremex.UI.ExImageButton();
            this.flowLayoutPanel1.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(28, 84, 160);
            this.flowLayoutPanel1.Controls.Add(this.btUnionCataLog);
            this.flowLayoutPanel1.Controls.Add(this.btAddBook);
            this.flowLayoutPanel1.Controls.Add(this.btSystemSetting);
            this.flowLayoutPanel1.Controls.Add(this.btMarcSetting);
            this.flowLayoutPanel1.Controls.Add(this.btZ3950Setting);
            this.flowLayoutPanel1.Controls.Add(this.btAbout);
            this.flowLayoutPanel1.Controls.Add(this.btAd);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 61);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(200, 706);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btUnionCataLog
            // 
            this.btUnionCataLog.AutoSize = true;
            this.btUnionCataLog.BackgroundImage = global::PeldaVan.Properties.Resources.编目管理_正常;
            this.btUnionCataLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btUnionCataLog.Checked = false;
            this.btUnionCataLog.CheckedChanged = null;
            this.btUnionCataLog.Command = null;
            this.btUnionCataLog.ExCheckedBackgroundImage = global::PeldaVan.Properties.Resources.编目_选中;
            this.btUnionCataLog.ExHoverBackgroundImage = global::PeldaVan.Properties.Resources.编目_悬浮;
            this.btUnionCataLog.ExUnCheckedBackgroundImage = global::PeldaVan.Properties.Resources.编目管理_正常;
            this.btUnionCataLog.FlatAppearance.BorderSize = 0;
            this.btUnionCataLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btUnionCataLog.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btUnionCataLog.Location = new System.Drawing.Point(0, 0);
            this.btUnionCataLog.Margin = new System.Windows.Forms.Padding(0);
            this.btUnionCataLog.Name = "btUnionCataLog";
            this.btUnionCataLog.Selectable = true;
            this.btUnionCataLog.Size = new System.Drawing.Size(200, 60);
            this.btUnionCataLog.TabIndex = 5;
            this.btUnionCataLog.UseVisualStyleBackColor = true;
            this.btUnionCataLog.Click += new System.EventHandler(this.TabClick);
            // 
            // btAddBook
            // 
            this.btAddBook.AutoSize = true;
            this.btAddBook.BackgroundImage = global::PeldaVan.Properties.Resources.图书典藏_正常;
            this.btAddBook.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btAddBook.Checked = false;
            this.btAddBook.CheckedChanged = null;
            this.btAddBook.Command = null;
            this.btAddBook.ExCheckedBackgroundImage = global::PeldaVan.Properties.Resources.图书_选中;
            this.btAddBook.ExHoverBackgroundImage = global::PeldaVan.Properties.Resources.图书典藏_悬浮;
            this.btAddBook.ExUnCheckedBackgroundImage = global::PeldaVan.Properties.Resources.图书典藏_正常;
            this.btAddBook.FlatAppearance.BorderSize = 0;
            this.btAddBook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAddBook.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btAddBook.Location = new System.Drawing.Point(0, 60);
            this.btAddBook.Margin = new System.Windows.Forms.Padding(0);
            this.btAddBook.Name = "btAddBook";
            this.btAddBook.Selectable = true;
            this.btAddBook.Size = new System.Drawing.Size(200, 60);
            this.btAddBook.TabIndex = 6;
            this.btAddBook.UseVisualStyleBackColor = true;
            this.btAddBook.Click += new System.EventHandler(this.TabClick);
            // 
            // btSystemSetting
            // 
            this.btSystemSetting.AutoSize = true;
            this.btSystemSetting.BackgroundImage = global::PeldaVan.Properties.Resources.系统设置_正常;
            this.btSystemSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btSystemSetting.Checked = false;
            this.btSystemSetting.CheckedChanged = null;
            this.btSystemSetting.Command = null;
            this.btSystemSetting.ExCheckedBackgroundImage = global::PeldaVan.Properties.Resources.系统_选中;
            this.btSystemSetting.ExHoverBackgroundImage = global::PeldaVan.Properties.Resources.系统_悬浮;
            this.btSystemSetting.ExUnCheckedBackgroundImage = global::PeldaVan.Properties.Resources.系统设置_正常;
            this.btSystemSetting.FlatAppearance.BorderSize = 0;
            this.btSystemSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSystemSetting.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btSystemSetting.Location = new System.Drawing.Point(0, 120);
            this.btSystemSetting.Margin = new System.Windows.Forms.Padding(0);
            this.btSystemSetting.Name = "btSystemSetting";
            this.btSystemSetting.Selectable = true;
            this.btSystemSetting.Size = new System.Drawing.Size(200, 60);
            this.btSystemSetting.TabIndex = 7;
            this.btSystemSetting.UseVisualStyleBackColor = true;
            this.btSystemSetting.Click += new System.EventHandler(this.TabClick);
            // 
            // btMarcSetting
            // 
            this.btMarcSetting.AutoSize = true;
            this.btMarcSetting.BackgroundImage = global::PeldaVan.Properties.Resources.marc_正常;
            this.btMarcSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btMarcSetting.Checked = false;
            this.btMarcSetting.CheckedChanged = null;
            this.btMarcSetting.Command = null;
            this.btMarcSetting.ExCheckedBackgroundImage = global::PeldaVan.Properties.Resources.Marc_选中;
            this.btMarcSetting.ExHoverBackgroundImage = global::PeldaVan.Properties.Resources.marc_悬浮;
            this.btMarcSetting.ExUnCheckedBackgroundImage = global::PeldaVan.Properties.Resources.marc_正常;
            this.btMarcSetting.FlatAppearance.BorderSize = 0;
            this.btMarcSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btMarcSetting.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btMarcSetting.Location = new System.Drawing.Point(0, 180);
            this.btMarcSetting.Margin = new System.Windows.Forms.Padding(0);
            this.btMarcSetting.Name = "btMarcSetting";
            this.btMarcSetting.Selectable = true;
            this.btMarcSetting.Size = new System.Drawing.Size(200, 60);
            this.btMarcSetting.TabIndex = 8;
            this.btMarcSetting.UseVisualStyleBackColor = true;
            this.btMarcSetting.Click += new System.EventHandler(this.TabClick);
            // 
            // btZ3950Setting
            // 
            this.btZ3950Setting.AutoSize = true;
            this.btZ3950Setting.BackgroundImage = global::PeldaVan.Properties.Resources.Z3950_正常;
            this.btZ3950Setting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btZ3950Setting.Checked = false;
            this.btZ3950Setting.CheckedChanged = null;
            this.btZ3950Setting.Command = null;
            this.btZ3950Setting.ExCheckedBackgroundImage = global::PeldaVan.Properties.Resources.Z3950_选中;
            this.btZ3950Setting.ExHoverBackgroundImage = global::PeldaVan.Properties.Resources.Z3950_悬浮;
            this.btZ3950Setting.ExUnCheckedBackgroundImage = global::PeldaVan.Properties.Resources.Z3950_正常;
            this.btZ3950Setting.FlatAppearance.BorderSize = 0;
            this.btZ3950Setting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btZ3950Setting.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btZ3950Setting.Location = new System.Drawing.Point(0, 240);
            this.btZ3950Setting.Margin = new System.Windows.Forms.Padding(0);
            this.btZ3950Setting.Name = "btZ3950Setting";
            this.btZ3950Setting.Selectable = true;
            this.btZ3950Setting.Size = new System.Drawing.Size(200, 60);
            this.btZ3950Setting.TabIndex = 9;
            this.btZ3950Setting.UseVisualStyleBackColor = true;
            this.btZ3950Setting.Click += new System.EventHandler(this.TabClick);
            // 
            // btAbout
            // 
            this.btAbout.AutoSize = true;
            this.btAbout.BackgroundImage = global::PeldaVan.Properties.Resources.关于我们_正常;
            this.btAbout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btAbout.Checked = false;
            this.btAbout.CheckedChanged = null;
            this.btAbout.Command = null;
            this.btAbout.ExCheckedBackgroundImage = global::PeldaVan.Properties.Resources.关于我们_选中;
            this.btAbout.ExHoverBackgroundImage = global::PeldaVan.Properties.Resources.关于我们_悬浮;
            this.btAbout.ExUnCheckedBackgroundImage = global::PeldaVan.Properties.Resources.关于我们_正常;
            this.btAbout.FlatAppearance.BorderSize = 0;
            this.btAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAbout.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btAbout.Location = new System.Drawing.Point(0, 300);
            this.btAbout.Margin = new System.Windows.Forms.Padding(0);
            this.btAbout.Name = "btAbout";
            this.btAbout.Selectable = true;
            this.btAbout.Size = new System.Drawing.Size(200, 60);
            this.btAbout.TabIndex = 10;
            this.btAbout.UseVisualStyleBackColor = true;
            this.btAbout.Click += new System.EventHandler(this.TabClick);
            // 
            // btAd
            // 
            this.btAd.AutoSize = true;
            this.btAd.BackgroundImage = global::PeldaVan.Properties.Resources.广告_小;
            this.btAd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btAd.Checked = false;
            this.btAd.CheckedChanged = null;
            this.btAd.Command = null;
            this.btAd.ExCheckedBackgroundImage = global::PeldaVan.Properties.Resources.广告_小;
            this.btAd.ExHoverBackgroundImage = global::PeldaVan.Properties.Resources.广告_小;
            this.btAd.ExUnCheckedBackgroundImage = global::PeldaVan.Properties.Resources.广告_小;
            this.btAd.FlatAppearance.BorderSize = 0;
            this.btAd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAd.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btAd.Location = new System.Drawing.Point(0, 360);
            this.btAd.Margin = new System.Windows.Forms.Padding(0);
            this.btAd.Name = "btAd";
            this.btAd.Selectable = true;
            this.btAd.Size = new System.Drawing.Size(200, 60);
            this.btAd.TabIndex = 11;
            this.btAd.UseVisualStyleBackColor = true;
            this.btAd.Click += new System.EventHandler(this.btAd_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.contentPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(201, 61);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Padding = new System.Windows.Forms.Padding(10);
            this.mainPanel.Size = new System.Drawing.Size(822, 706);
            this.mainPanel.TabIndex = 2;
            // 
            // contentPanel
            // 
            this.contentPanel.BackColor = System.Drawing.Color.White;
            this.contentPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.contentPanel.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(10, 10);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Padding = new System.Windows.Forms.Padding(1);
            this.contentPanel.Size = new System.Drawing.Size(802, 686);
            this.contentPanel.TabIndex = 0;
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(85, 176, 255);
            this.topPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.topPanel.Controls.Add(this.btMin);
            this.topPanel.Controls.Add(this.btnMaxBox);
            this.topPanel.Controls.Add(this.label1);
            this.topPanel.Controls.Add(this.pictureBox1);
            this.topPanel.Controls.Add(this.btClose);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(1, 1);
            this.topPanel.Margin = new System.Windows.Forms.Padding(0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1022, 60);
            this.topPanel.TabIndex = 1;
            this.topPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.topPanel_MouseDoubleClick);
            this.topPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plTop_MouseDown);
            this.topPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.plTop_MouseMove);
            // 
            // btMin
            // 
            this.btMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btMin.BackColor = System.Drawing.Color.Transparent;
            this.btMin.BackgroundImage = global::PeldaVan.Properties.Resources.最小化_正常;
            this.btMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btMin.Command = null;
            this.btMin.ExActiveBackgroundImage = global::PeldaVan.Properties.Resources.最小化_激活;
            this.btMin.ExBackgroundImage = global::PeldaVan.Properties.Resources.最小化_正常;
            this.btMin.ExHoverBackgroundImage = global::PeldaVan.Properties.Resources.最小化_悬浮;
            this.btMin.FlatAppearance.BorderSize = 0;
            this.btMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btMin.Location = new System.Drawing.Point(877, 0);
            this.btMin.Name = "btMin";
            this.btMin.Selectable = true;
            this.btMin.Size = new System.Drawing.Size(40, 40);
            this.btMin.TabIndex = 4;
            this.btMin.UseVisualStyleBackColor = false;
            this.btMin.Click += new System.EventHandler(this.btMin_Click);
            // 
            // btnMaxBox
            // 
            this.btnMaxBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMaxBox.BackColor = System.Drawing.Color.Transparent;
            this.btnMaxBox.BackgroundImage = global::PeldaVan.Properties.Resources.放大_正常;
            this.btnMaxBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMaxBox.Command = null;
            this.btnMaxBox.ExActiveBackgroundImage = global::PeldaVan.Properties.Resources.放大_激活;
            this.btnMaxBox.ExBackgroundImage = global::PeldaVan.Properties.Resources.放大_正常;
            this.btnMaxBox.ExHoverBackgroundImage = global::PeldaVan.Properties.Resources.放大_悬浮;
            this.btnMaxBox.FlatAppearance.BorderSize = 0;
            this.btnMaxBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMaxBox.Location = new System.Drawing.Point(935, 0);
            this.btnMaxBox.Name = "btnMaxBox";
            this.btnMaxBox.Selectable = true;
            this.btnMaxBox.Size = new System.Drawing.Size(40, 40);
            this.btnMaxBox.TabIndex = 0;
            this.btnMaxBox.UseVisualStyleBackColor = false;
            this.btnMaxBox.Click += new System.EventHandler(this.btnMaxBox_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(216, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "北创联合编目系统";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(20, 44, 122);
            this.pictureBox1.BackgroundImage = global::PeldaVan.Properties.Resources.logo;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 60);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.BackgroundImage = global::PeldaVan.Properties.Resources.关闭_正常;
            this.btClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btClose.Command = null;
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.ExActiveBackgroundImage = global::PeldaVan.Properties.Resources.关闭_激活;
            this.btClose.ExBackgroundImage = global::PeldaVan.Properties.Resources.关闭_正常;
            this.btClose.ExHoverBackgroundImage = global::PeldaVan.Properties.Resources.关闭_悬浮;
            this.btClose.FlatAppearance.BorderSize = 0;
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClose.Location = new System.Drawing.Point(982, 0);
            this.btClose.Name = "btClose";
            this.btClose.Selectable = true;
            this.btClose.Size = new System.Drawing.Size(40, 40);
            this.btClose.TabIndex = 1;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.topPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "北创联合编目系统";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel mainPanel;
        private Elremex.UI.ExImageButton btnMaxBox;
        private Elremex.UI.ExImageButton btClose;
        private Elremex.UI.ExUserPanel contentPanel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private Elremex.UI.ExSelectedButton btUnionCataLog;
        private Elremex.UI.ExSelectedButton btAddBook;
        private Elremex.UI.ExSelectedButton btSystemSetting;
        private Elremex.UI.ExSelectedButton btMarcSetting;
        private Elremex.UI.ExSelectedButton btZ3950Setting;
        private Elremex.UI.ExImageButton btMin;
        private Elremex.UI.ExSelectedButton btAbout;
        private Elremex.UI.ExSelectedButton btAd;

    }
}
