/*
 * Settings page that loads the shared configuration into its controls and writes each option
 * change straight back, so the options have no separate save step. It also handles the database
 * connection, the operator login and the storage-location list. The loading flag stops the change
 * handlers from writing back while loadConfig fills the controls. A connection typed into the
 * boxes is adopted only after a test connection succeeds. After that, and after each location
 * change, loadPlaces refreshes the shared cache before reloading the grid, because the grid's data
 * action reads the cached list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DalsaVo;
using Elremex.UI;
using GALDALIA.DBUtility;
using Galdalia.BLL;
using Galdalia.Model;
using PeldaVan.Config;
using PeldaVan.ConfigUI;
using PeldaVan.Service;
using PeldaVan.UnionCatalogUI;

namespace PeldaVan
{
    /// <summary>
    /// 系统设置：数据库连接、操作员、馆藏地、选项，以及种次号管理与SQL导入的入口。
    /// 没有数据库连接也能打开(主窗体在连接失败时转到这里)。
    /// </summary>
    public partial class frmSystemConfig : BaseUserControl
    {
        /// <summary>
        /// Used for code-existence checks, add, update and delete of location records; checks by
        /// name go through the cache service instead.
        /// </summary>
        private Bll_Tb_place placeBll = new Bll_Tb_place();
        /// <summary>
        /// 把设置填入控件时为true，此时控件的改变事件不写回设置
        /// </summary>
        private bool loading;

        public frmSystemConfig()
        {
            InitializeComponent();
            // The position in this list is what gets stored as IndexType, so reordering these
            // entries changes the meaning of values already saved.
            cbIndexType.Items.AddRange(new object[] { "著者号", "拼音", "种次号" });
            // loadConfig appends any other saved encoding to this list so that it can still be
            // selected.
            cbMarcEncoding.Items.AddRange(new object[] { "GB2312", "UTF-8" });

            // Page and size are ignored and the whole cached list is handed over, so the grid
            // shows whatever the last cache refresh read.
            zDataGrid1.getDataAction += (page, size) =>
            {
                zDataGrid1.setData(ServiceCenter.Instance.cacheService.placeList);
            };
            // 双击一行：把代码与名称填入下方输入框
            zDataGrid1.EditCommand += () =>
            {
                var place = zDataGrid1.getCurrentData<Tb_place>();
                if (place != null)
                {
                    // The code box is filled only for reference; editing works on the grid's
                    // current row and never changes the code.
                    txtPlaceId.Text = place.id;
                    txtPlaceName.Text = place.gcd;
                    txtPlaceName.Focus();
                    txtPlaceName.SelectAll();
                }
            };
            zDataGrid1.init<Tb_place>(true);
        }

        public override void onShow()
        {
            // Runs on every show, settings first and then locations, so values changed elsewhere
            // appear again.
            loadConfig();
            loadPlaces();
        }

        #region 设置

        private void loadConfig()
        {
            // Set before any control is touched; the finally block clears it even if an assignment
            // throws, so the handlers are not left muted.
            loading = true;
            try
            {
                try
                {
                    // With no saved string the builder is parsed from an empty string, so all four
                    // boxes come out empty rather than throwing.
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(AppConfig.Instance.ConnectionString ?? "");
                    txtServer.Text = builder.DataSource;
                    txtDbName.Text = builder.InitialCatalog;
                    txtDbUser.Text = builder.UserID;
                    txtDbPwd.Text = builder.Password;
                }
                catch (ArgumentException)
                {
                    // 无法解析的连接字符串：各项留空，重新填写
                    txtServer.Text = txtDbName.Text = txtDbUser.Text = txtDbPwd.Text = "";
                }

                txtLoginUser.Text = AppConfig.Instance.loginUser;
                // The password boxes are cleared on every load, including the reload after an
                // operator is saved.
                txtOldPwd.Text = txtNewPwd.Text = txtNewPwd2.Text = "";
                // Enabled only when a password exists, which matches the old-password check in
                // btSaveUser_Click.
                txtOldPwd.Enabled = !string.IsNullOrEmpty(AppConfig.Instance.loginPwd);

                // A stored index outside the list, for example 5 with three items, gives -1 (no
                // selection) instead of an exception.
                cbIndexType.SelectedIndex = AppConfig.Instance.IndexType >= 0 && AppConfig.Instance.IndexType < cbIndexType.Items.Count ? AppConfig.Instance.IndexType : -1;
                string encoding = AppConfig.Instance.marcConfig.MarcEncoding;
                // A saved encoding outside the list, such as "UTF-16", is appended first so that
                // the next line can select and show it.
                if (!string.IsNullOrEmpty(encoding) && !cbMarcEncoding.Items.Contains(encoding))
                {
                    cbMarcEncoding.Items.Add(encoding);
                }
                cbMarcEncoding.SelectedItem = encoding;
                cbLocal.Checked = AppConfig.Instance.getLocalBookInfo;
                cbServer.Checked = AppConfig.Instance.getServerBookInfo;
                cbTitle.Checked = AppConfig.Instance.searchBytitle;
                cbZchInStore.Checked = AppConfig.Instance.zchInStore;
                cbDebug.Checked = AppConfig.Instance.debugModel;
            }
            finally
            {
                loading = false;
            }
        }

        private void cbIndexType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes immediately; -1 (no selection) is ignored, so it never overwrites the saved
            // index.
            if (!loading && cbIndexType.SelectedIndex >= 0)
            {
                AppConfig.Instance.IndexType = cbIndexType.SelectedIndex;
            }
        }

        private void cbMarcEncoding_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loading && cbMarcEncoding.SelectedItem != null)
            {
                AppConfig.Instance.marcConfig.MarcEncoding = cbMarcEncoding.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// One handler serves all five option boxes and picks the setting by sender; any other
        /// sender changes nothing.
        /// </summary>
        private void option_CheckedChanged(object sender, EventArgs e)
        {
            if (loading)
            {
                return;
            }
            if (sender == cbLocal)
            {
                AppConfig.Instance.getLocalBookInfo = cbLocal.Checked;
            }
            else if (sender == cbServer)
            {
                AppConfig.Instance.getServerBookInfo = cbServer.Checked;
            }
            else if (sender == cbTitle)
            {
                AppConfig.Instance.searchBytitle = cbTitle.Checked;
            }
            else if (sender == cbZchInStore)
            {
                AppConfig.Instance.zchInStore = cbZchInStore.Checked;
            }
            else if (sender == cbDebug)
            {
                AppConfig.Instance.debugModel = cbDebug.Checked;
                // Besides saving the flag, this switches the logger's debug mode so the change
                // takes effect at once.
                Logger.DebugMode = cbDebug.Checked;
            }
        }

        #endregion

        #region 数据库连接

        /// <summary>
        /// 输入框中的连接字符串；必填项为空时提示并返回null
        /// </summary>
        private string getConnection()
        {
            // Only server, database and user are required; an empty password is allowed.
            if (string.IsNullOrWhiteSpace(txtServer.Text) || string.IsNullOrWhiteSpace(txtDbName.Text) || string.IsNullOrWhiteSpace(txtDbUser.Text))
            {
                UserMessageBox.Error("请填写服务器地址、数据库名与用户名！");
                return null;
            }
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            // Server, database and user are trimmed, but the password is kept exactly as typed,
            // spaces included.
            builder.DataSource = txtServer.Text.Trim();
            builder.InitialCatalog = txtDbName.Text.Trim();
            builder.UserID = txtDbUser.Text.Trim();
            builder.Password = txtDbPwd.Text;
            // For example, server "srv" and database "lib" give a keyword string such as "Data
            // Source=srv;Initial Catalog=lib;User ID=...;Password=...".
            return builder.ToString();
        }

        /// <summary>
        /// 在等待对话框中测试连接，结束后以结果调用done
        /// </summary>
        private void testConnection(string connection, Action<bool> done)
        {
            // Both lambdas share the captured success variable: the work action sets it and the
            // completion callback reads it.
            bool success = false;
            UserMessageBox.showWaiting(() => { success = DbHelperSQL.checkConnection(connection); }, "正在连接数据库...", () => done(success));
        }

        private void btTest_Click(object sender, EventArgs e)
        {
            string connection = getConnection();
            if (connection != null)
            {
                testConnection(connection, (success) =>
                {
                    if (success)
                    {
                        UserMessageBox.Info("数据库连接成功");
                    }
                    else
                    {
                        UserMessageBox.Error("数据库连接失败，请检查设置！");
                    }
                });
            }
        }

        /// <summary>
        /// 连接成功才保存：写入配置文件并作为程序的连接，再重新读取馆藏地
        /// </summary>
        private void btSaveDb_Click(object sender, EventArgs e)
        {
            string connection = getConnection();
            if (connection != null)
            {
                testConnection(connection, (success) =>
                {
                    if (success)
                    {
                        // Stored twice: in the configuration for later runs and in DbHelperSQL for
                        // this session. This has to happen before loadPlaces so that the refresh
                        // reads the new database.
                        AppConfig.Instance.ConnectionString = connection;
                        DbHelperSQL.connectionString = connection;
                        loadPlaces();
                        UserMessageBox.Info("数据库连接已保存");
                    }
                    else
                    {
                        UserMessageBox.Error("数据库连接失败，未保存！");
                    }
                });
            }
        }

        /// <summary>
        /// 在已保存的数据库中建立程序使用的表
        /// </summary>
        private void btInitDb_Click(object sender, EventArgs e)
        {
            // The parameterless check tests the saved connection, not the text boxes, so unsaved
            // edits are not used here.
            if (!DbHelperSQL.checkConnection())
            {
                UserMessageBox.Error("数据库连接失败，请先设置并保存数据库连接！");
                return;
            }
            if (!UserMessageBox.Confirm("将在当前数据库中建立本系统使用的数据表，仅用于空数据库。确定要初始化吗？"))
            {
                return;
            }
            bool success = false;
            // A false result from init is shown as a likely already-initialized database; no other
            // cause is distinguished.
            UserMessageBox.showWaiting(() => { success = ServiceCenter.Instance.findBookService.init(); }, "正在初始化数据库...", () =>
            {
                if (success)
                {
                    loadPlaces();
                    UserMessageBox.Info("数据库初始化成功");
                }
                else
                {
                    UserMessageBox.Error("数据库初始化失败，数据库可能已经初始化过！");
                }
            });
        }

        #endregion

        #region 操作员

        private void btSaveUser_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtLoginUser.Text))
            {
                UserMessageBox.Error("请输入登录名！");
                txtLoginUser.Focus();
                return;
            }
            // 已设置密码时须输入原密码
            if (!string.IsNullOrEmpty(AppConfig.Instance.loginPwd) && txtOldPwd.Text != AppConfig.Instance.loginPwd)
            {
                UserMessageBox.Error("原密码错误！");
                txtOldPwd.Focus();
                txtOldPwd.SelectAll();
                return;
            }
            // Leaving both new boxes empty passes this check and saves an empty password, so the
            // next load disables the old-password box and the next save skips the old-password
            // check.
            if (txtNewPwd.Text != txtNewPwd2.Text)
            {
                UserMessageBox.Error("两次输入的密码不一致！");
                txtNewPwd2.Focus();
                txtNewPwd2.SelectAll();
                return;
            }
            AppConfig.Instance.loginUser = txtLoginUser.Text.Trim();
            AppConfig.Instance.loginPwd = txtNewPwd.Text;
            // Reloads to clear the password boxes and to update whether the old-password box is
            // enabled.
            loadConfig();
            UserMessageBox.Info("操作员已保存");
        }

        #endregion

        #region 馆藏地

        /// <summary>
        /// 重新读取馆藏地(同时刷新缓存)，无法读取时列表为空
        /// </summary>
        private void loadPlaces()
        {
            // The refresh must come first because the grid's data action reads the cache rather
            // than the database.
            ServiceCenter.Instance.cacheService.refresh();
            zDataGrid1.loadData();
        }

        private bool checkDb()
        {
            // Tests the connection currently in use by DbHelperSQL.
            if (!DbHelperSQL.checkConnection())
            {
                UserMessageBox.Error("数据库连接失败，请先配置数据库！");
                return false;
            }
            return true;
        }

        private void btPlaceAdd_Click(object sender, EventArgs e)
        {
            string id = txtPlaceId.Text.Trim();
            string name = txtPlaceName.Text.Trim();
            // Both values are trimmed first, so whitespace-only input counts as empty.
            if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(name))
            {
                UserMessageBox.Error("请输入馆藏地代码与名称！");
                return;
            }
            if (!checkDb())
            {
                return;
            }
            // The code is checked against the database, while the name is checked against the
            // cached list from the last loadPlaces.
            if (placeBll.Exists(id))
            {
                UserMessageBox.Error("馆藏地代码已存在！");
                return;
            }
            if (ServiceCenter.Instance.cacheService.getStoreByName(name) != null)
            {
                UserMessageBox.Error("馆藏地名称已存在！");
                return;
            }
            placeBll.Add(new Tb_place { id = id, gcd = name });
            // The result of Add is not used; success is judged by checking again whether the code
            // now exists.
            if (!placeBll.Exists(id))
            {
                UserMessageBox.Error("新增失败");
                return;
            }
            // The inputs are cleared only on success, so a failed attempt can be retried as typed.
            txtPlaceId.Text = txtPlaceName.Text = "";
            loadPlaces();
        }

        /// <summary>
        /// 把选中的馆藏地改为输入的名称(代码不变)
        /// </summary>
        private void btPlaceEdit_Click(object sender, EventArgs e)
        {
            var place = zDataGrid1.getCurrentData<Tb_place>();
            if (place == null)
            {
                UserMessageBox.Error("请先选择馆藏地！");
                return;
            }
            string name = txtPlaceName.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                UserMessageBox.Error("请输入新的馆藏地名称！");
                return;
            }
            if (!checkDb())
            {
                return;
            }
            string other = ServiceCenter.Instance.cacheService.getStoreByName(name);
            // getStoreByName yields a location code, so a name held by this same location passes.
            // For example, renaming code "01" to its current name succeeds.
            if (other != null && other != place.id)
            {
                UserMessageBox.Error("馆藏地名称已存在！");
                return;
            }
            // oth and share are copied from the selected row so the update keeps them and only the
            // name changes.
            if (!placeBll.Update(new Tb_place { id = place.id, gcd = name, oth = place.oth, share = place.share }))
            {
                UserMessageBox.Error("修改失败");
                return;
            }
            txtPlaceId.Text = txtPlaceName.Text = "";
            loadPlaces();
        }

        private void btPlaceDelete_Click(object sender, EventArgs e)
        {
            var place = zDataGrid1.getCurrentData<Tb_place>();
            if (place == null)
            {
                UserMessageBox.Error("请先选择馆藏地！");
                return;
            }
            // Short-circuits: the database check runs only after the user confirms.
            if (!UserMessageBox.Confirm(string.Format("确定要删除馆藏地{0}？", place.gcd)) || !checkDb())
            {
                return;
            }
            // 馆藏引用的馆藏地不能删除(典藏界面按代码查找馆藏地名称)
            if (DbHelperSQL.Exists("select count(1) from tb_bookstore where store=@store", new SqlParameter("@store", SqlDbType.NVarChar, 100) { Value = place.id }))
            {
                UserMessageBox.Error("该馆藏地下还有图书，不能删除！");
                return;
            }
            // Reached only when no holding references the code, per the count query above.
            if (!placeBll.Delete(place.id))
            {
                UserMessageBox.Error("删除失败");
                return;
            }
            loadPlaces();
        }

        #endregion

        #region 工具

        private void btZhongCi_Click(object sender, EventArgs e)
        {
            if (!checkDb())
            {
                return;
            }
            // Refreshes the shared cache before the management dialog opens.
            ServiceCenter.Instance.cacheService.refresh();
            new ZhongCiManagement().ModalShow();
        }

        private void btSqlImport_Click(object sender, EventArgs e)
        {
            new SqlImportStep1().ModalShow();
            // 导入可能新增馆藏地
            loadPlaces();
        }

        #endregion
    }
}
