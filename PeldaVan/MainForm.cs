/*
 * Main shell window: a borderless frame with a draggable top bar, a maximise/restore toggle, and a
 * left column of navigation buttons. Each navigation button's Command asks UIManagement to show a
 * named form. Every navigation click goes through TabClick, which enforces a fixed order. A
 * missing database connection redirects to the settings tab. The first other tab then shows the
 * login dialog, refreshes the cache and checks registration. The load handler configures logging
 * and the connection string, then opens the catalog tab. Key releases are rebroadcast through the
 * event aggregator, and closing asks for confirmation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalsaVo;
using DalsaVo.Events;
using PeldaVan.Service;
using Elremex.UI;
using Elremex.UI.Event;

namespace PeldaVan
{
    public partial class MainForm : Form
    {
        private BcFindBook_Json bll = new BcFindBook_Json();
        /// <summary>
        /// Cursor offset inside the pressed surface at left-button down. Drag handlers subtract it
        /// from the screen cursor so the grabbed point stays under the pointer.
        /// </summary>
        private Point _mousePoint;
        // Bounds before maximising; Mono's X11 driver reports a maximised window as Normal, so the state is kept here
        private Rectangle _normalBounds;

        public MainForm()
        {
            InitializeComponent();
            this.loadCommand();
            // Caps the window at the primary screen's working area.
            this.MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
        }

        /// <summary>
        /// Must run before MainForm_Load calls TabClick, because TabClick only runs a button's
        /// Command when it is set. The strings are keys resolved by UIManagement.showForm.
        /// </summary>
        private void loadCommand()
        {
            btAddBook.Command = () =>
            {
                showForm("AddBook");
            };

            btUnionCataLog.Command = () =>
            {
                showForm("UnionCatalog");
            };

            btSystemSetting.Command = () =>
            {
                showForm("SystemConfig");
            };

            btMarcSetting.Command = () =>
            {
                showForm("MarcConfig");
            };

            btZ3950Setting.Command = () =>
            {
                showForm("Z3950Config");
            };

            btAbout.Command = () =>
            {
                showForm("AboutUs");
            };
            
            btAd.Command = () =>
            {
                showAd(false);
            };
        }

        /// <summary>
        /// 展示并打开指定窗口
        /// </summary>
        /// <param name="name">窗口名称</param>
        private void showForm(String name)
        {
            UIManagement.Instance.showForm(name);
        }

        /// <summary>
        /// Returns the inner bordered contentPanel, not mainPanel, so anything placed here sits
        /// inside mainPanel's 10-pixel padding.
        /// </summary>
        public Control MainPanel
        {
            get
            {
                return this.contentPanel;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {

            UserMessageBox.showWaiting(() =>
            {
                Logger.Debug("查询");
            }, "加载中,请稍等...", null);
        }

        /// <summary>
        /// Lets the form's own exposed surface, such as the 1-pixel padding strip, start a drag
        /// just like the top bar does.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this._mousePoint.X = e.X;
                this._mousePoint.Y = e.Y;
            }
        }


        /// <summary>
        /// Example: a press at (30,20) followed by the cursor reaching screen (500,300) gives
        /// Left=470 and Top=280.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (e.Button == MouseButtons.Left)
            {
                this.Top = Control.MousePosition.Y - this._mousePoint.Y;
                this.Left = Control.MousePosition.X - this._mousePoint.X;
            }

        }



        private void plTop_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this._mousePoint.X = e.X;
                this._mousePoint.Y = e.Y;
            }
        }

        private void plTop_MouseMove(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                this.Top = Control.MousePosition.Y - this._mousePoint.Y;
                this.Left = Control.MousePosition.X - this._mousePoint.X;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Width-1 and Height-1 are used because a 1-pixel pen drawing a rectangle also covers
            // its right and bottom edge pixels. The form's Padding(1) keeps child controls off
            // this border.
            using (Pen pen = new Pen(Color.FromArgb(255, 195, 195, 195), 1f))
                e.Graphics.DrawRectangle(pen, 0, 0, base.Width - 1, base.Height - 1);
        }

        private void btnMaxBox_Click(object sender, EventArgs e)
        {
            // A non-empty _normalBounds means the window is currently maximised. Restoring resets
            // it to Empty so the next click maximises again.
            if (!_normalBounds.IsEmpty)
            {
                btnMaxBox.ExActiveBackgroundImage = Properties.Resources.放大_激活;
                btnMaxBox.ExHoverBackgroundImage = Properties.Resources.放大_悬浮;
                btnMaxBox.ExBackgroundImage = Properties.Resources.放大_正常;
                base.Bounds = _normalBounds;
                _normalBounds = Rectangle.Empty;
            }
            else
            {
                btnMaxBox.ExActiveBackgroundImage = Properties.Resources.还原_激活;
                btnMaxBox.ExHoverBackgroundImage = Properties.Resources.还原_悬浮;
                btnMaxBox.ExBackgroundImage = Properties.Resources.还原_正常;
                // Saved before Bounds is replaced; reversing these two lines would store the
                // maximised bounds.
                _normalBounds = base.Bounds;
                base.Bounds = Screen.FromControl(this).WorkingArea;
            }
        }



        /// <summary>
        /// Also reached by Esc, since btClose is the CancelButton. Either way the close passes
        /// through the FormClosing confirmation.
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Returns false when no machine code can be read. It also returns false when a stored
        /// machine code exists and does not match the current one. It returns true only when
        /// checkRegister yields null or whitespace. A blank stored code skips the comparison and is
        /// passed as-is to checkRegister.
        /// </summary>
        private bool checkReg()
        {

            String cpuID = PCSystem.GetMNum();

            if (String.IsNullOrWhiteSpace(cpuID))
            {
                Logger.Error("获取机器码失败");
                return false;
            }

            if (!String.IsNullOrWhiteSpace(GALDALIA.Workstaion.Config.AppConfig.Instance.commonConfig.machineCode) && !PCSystem.SameMachineCode(GALDALIA.Workstaion.Config.AppConfig.Instance.commonConfig.machineCode, cpuID))
            {
                return false;
            }

            if (String.IsNullOrWhiteSpace(GALDALIA.Workstaion.Config.AppConfig.Instance.commonConfig.checkRegister("peldaVanxx", GALDALIA.Workstaion.Config.AppConfig.Instance.commonConfig.machineCode, GALDALIA.Workstaion.Config.AppConfig.Instance.commonConfig.regitsterCode)))
            {
                return true;
            }

            return false;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Both settings must be applied before TabClick, because TabClick immediately tests
            // the database connection.
            Logger.DebugMode = Config.AppConfig.Instance.debugModel;

            GALDALIA.DBUtility.DbHelperSQL.connectionString = Config.AppConfig.Instance.ConnectionString;
            
            TabClick(btUnionCataLog, null);
        }

        /// <summary>
        /// The first flag is passed to frmAd. A successful registration hides the ad button, and
        /// both dialogs are disposed after they close.
        /// </summary>
        private void showAd(bool first)
        {
            frmAd frm = new frmAd(first);
            frm.ShowDialog();

            if (frm.requestReg)
            {
                frmReg reg = new frmReg();
                reg.ModalShow();

                if (reg.regiested)
                {
                    btAd.Visible = false;
                }
                reg.Dispose();
            }
            frm.Dispose();
        }

        /// <summary>
        /// Set once the first login dialog returns, so later tab switches skip the login step.
        /// </summary>
        private bool logined = false;

        /// <summary>
        /// The button currently shown as checked; it is null until the first TabClick.
        /// </summary>
        private Elremex.UI.ExSelectedButton currentBt;

        private void TabClick(object sender, EventArgs e)
        {
            Elremex.UI.ExSelectedButton item = sender as Elremex.UI.ExSelectedButton;

            // The settings tab is exempt so the user can still reach it to fix the connection. The
            // recursive call passes btSystemSetting, which skips both checks, so the recursion
            // stops after one level.
            if (item != this.btSystemSetting && !GALDALIA.DBUtility.DbHelperSQL.checkConnection())
            {
                Elremex.UI.UserMessageBox.Error("数据库连接失败，请先配置数据库！");
                TabClick(btSystemSetting, null);
                return;
            }

            if (!logined && item != this.btSystemSetting)
            {
                frmLogin frm = new frmLogin(true);
                frm.ShowDialog();
                logined = true;
                Service.ServiceCenter.Instance.cacheService.refresh();

                if (!checkReg())
                {
                    // Queued with BeginInvoke so the current tab switch and its Command finish
                    // before the ad dialog appears.
                    this.BeginInvoke(new Action(() =>
                    {
                        showAd(true);
                    }));
                }
                else
                {
                    btAd.Visible = false;
                }
            }

            if (this.currentBt != null)
            {
                // Clicking the tab that is already current does nothing and does not rerun its
                // Command.
                if (item != this.currentBt)
                {
                    currentBt.Checked = false;
                    this.currentBt = item;
                    this.currentBt.Checked = true;

                    if (item.Command != null)
                        item.Command();
                }
            }
            else
            {
                this.currentBt = item;
                this.currentBt.Checked = true;
                if (item.Command != null)
                    item.Command();
            }
        }

        /// <summary>
        /// Reuses the maximise handler with null arguments, which that handler never reads.
        /// </summary>
        private void topPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btnMaxBox_Click(null, null);
        }

        private void MainForm_KeyUp(object sender, KeyEventArgs e)
        {
            // Because the designer sets KeyPreview, key releases reach this handler before the
            // focused child control handles them.
            DalsaVo.Events.EventAggregator.Instance.GetEvent<KeyPressEvent>().Publish(e);
        }

        private void btMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering no sets Cancel, which keeps the form open for every close path.
            if (!UserMessageBox.Confirm("确定要退出程序吗？"))
            {
                e.Cancel = true;
            }
        }

        private void btAd_Click(object sender, EventArgs e)
        {
            showAd(false);
        }
    }
}
