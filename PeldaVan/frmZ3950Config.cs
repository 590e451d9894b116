/*
 * Edits the list of book-data servers held in the shared configuration. Grid rows wrap each server
 * model, and the panel below either adds a server or edits the one picked from the grid. Every
 * change goes through save, which writes the configuration and reloads the grid. The editing field
 * chooses add or edit mode for btSave_Click, and setEditing sets it while refilling the inputs.
 * The current server is kept as a reference into the list, and adding or deleting servers adjusts
 * that reference.
 */
using System;
using System.Linq;
using DalsaVo.Attributes;
using Elremex.UI;
using Galdalia.Z3950;
using PeldaVan.Config;
using PeldaVan.Service;

namespace PeldaVan
{
    /// <summary>
    /// Z3950设置：图书数据服务器列表(Z3950Server.xml)的新增、编辑、删除，当前服务器的选择与连接测试
    /// </summary>
    public partial class frmZ3950Config : BaseUserControl
    {
        /// <summary>
        /// 表格中的一行
        /// </summary>
        private class ServerRow
        {
            /// <summary>
            /// Wrapped model; the read-only properties read through it, so edits to the model show
            /// on the next load.
            /// </summary>
            public Z3950ServerModel server;

            [DataSourceAttribute(disPlayName = "服务器名称", index = 1, width = 200)]
            public string ServerName { get { return server.ServerName; } }

            [DataSourceAttribute(disPlayName = "服务器地址", index = 2, width = 300)]
            public string ServerIp { get { return server.ServerIp; } }

            /// <summary>
            /// Reference comparison, so the flag is set only for the very instance held as current.
            /// </summary>
            [DataSourceAttribute(disPlayName = "当前", index = 3, width = 60)]
            public bool Current { get { return server == AppConfig.Instance.z3950Config.currentServer; } }
        }

        /// <summary>
        /// Captured once; ServerRow.Current reads AppConfig directly, so both must refer to the
        /// same configuration object for the flag to agree with this page.
        /// </summary>
        private Z3950ServerConfig config = AppConfig.Instance.z3950Config;
        /// <summary>
        /// 正在编辑的服务器；null 表示输入框用于新增
        /// </summary>
        private Z3950ServerModel editing;

        public frmZ3950Config()
        {
            InitializeComponent();
            zDataGrid1.getDataAction += (page, size) =>
            {
                // Rows are rebuilt from the list on every load; no row objects are kept between
                // loads.
                zDataGrid1.setData(config.serverList.Select(s => new ServerRow { server = s }).ToList());
            };
            zDataGrid1.AddCommand += () => setEditing(null);
            zDataGrid1.EditCommand += () =>
            {
                var row = zDataGrid1.getCurrentData<ServerRow>();
                if (row != null)
                {
                    setEditing(row.server);
                }
            };
            zDataGrid1.DeleteCommand += () =>
            {
                var row = zDataGrid1.getCurrentData<ServerRow>();
                if (row != null && UserMessageBox.Confirm(string.Format("确定要删除{0}？", row.ServerName)))
                {
                    // Removed first so that the replacement below is taken from the remaining
                    // servers. With none left, a blank model not in the list becomes current, and
                    // the next added server takes its place.
                    config.serverList.Remove(row.server);
                    // 删除的是当前服务器时改用第一个
                    if (row.server == config.currentServer)
                    {
                        config.currentServer = config.serverList.Count > 0 ? config.serverList[0] : new Z3950ServerModel();
                    }
                    // Without this, a later save would update a model that is no longer in the
                    // list.
                    if (row.server == editing)
                    {
                        setEditing(null);
                    }
                    save();
                }
            };
            zDataGrid1.init<ServerRow>(true);
            // The page starts in add mode.
            setEditing(null);
        }

        public override void onShow()
        {
            zDataGrid1.loadData();
        }

        private void setEditing(Z3950ServerModel server)
        {
            editing = server;
            lbMode.Text = server == null ? "新增服务器：" : "编辑服务器：";
            txtName.Text = server == null ? "" : server.ServerName;
            txtIp.Text = server == null ? "" : server.ServerIp;
            txtName.Focus();
        }

        /// <summary>
        /// 写回配置文件并刷新列表
        /// </summary>
        private void save()
        {
            // A failed write is reported, but the in-memory list keeps the change and the grid
            // still reloads.
            if (!config.save())
            {
                UserMessageBox.Error("保存服务器配置失败！");
            }
            zDataGrid1.loadData();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            string ip = txtIp.Text.Trim();
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(ip))
            {
                UserMessageBox.Error("请输入服务器名称与地址！");
                return;
            }
            if (editing == null)
            {
                var server = new Z3950ServerModel { ServerName = name, ServerIp = ip };
                config.serverList.Add(server);
                // 列表中原先没有当前服务器时，新增的即为当前
                if (!config.serverList.Contains(config.currentServer))
                {
                    config.currentServer = server;
                }
            }
            else
            {
                // Edited in place, so a server that was current stays current.
                editing.ServerName = name;
                editing.ServerIp = ip;
            }
            // Returns the panel to add mode before saving.
            setEditing(null);
            save();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            setEditing(null);
        }

        private void btCurrent_Click(object sender, EventArgs e)
        {
            var row = zDataGrid1.getCurrentData<ServerRow>();
            if (row == null)
            {
                UserMessageBox.Error("请先选择服务器！");
                return;
            }
            config.currentServer = row.server;
            save();
        }

        /// <summary>
        /// 测试选中的服务器：有应答即可连接
        /// </summary>
        private void btTest_Click(object sender, EventArgs e)
        {
            var row = zDataGrid1.getCurrentData<ServerRow>();
            if (row == null)
            {
                UserMessageBox.Error("请先选择服务器！");
                return;
            }
            bool success = false;
            // Tests the selected row's saved model, not the values in the input boxes; success is
            // shared by both lambdas.
            UserMessageBox.showWaiting(() => { success = new BcFindBook_Json().testing(row.server); }, "正在测试服务器...", () =>
            {
                if (success)
                {
                    UserMessageBox.Info(string.Format("{0}连接成功", row.ServerName));
                }
                else
                {
                    UserMessageBox.Error(string.Format("{0}连接失败！", row.ServerName));
                }
            });
        }
    }
}
