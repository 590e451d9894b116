/*
 * Lets the user pick a SQL Server source database and, within it, the catalog and holdings tables
 * for the SQL import. On load the text boxes are filled from the application connection string and
 * the table list is fetched. The 获取 link fetches it again using whatever the user has typed. The
 * connection string built by the last fetch and the two chosen table names are then passed to
 * SqlImportStep2.
 */
using GALDALIA.DBUtility;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Elremex.UI;

namespace PeldaVan.UnionCatalogUI
{
    public partial class SqlImportStep1 : ExModalFrom
    {
        /// <summary>
        /// Table names from the last fetch. It is null before the first fetch and is set back to
        /// null at the start of each fetch, so a failed connection check leaves it null.
        /// </summary>
        private List<string> tables;
        private string connection;
        public SqlImportStep1()
        {
            InitializeComponent();
        }

        private void SqlImportStep1_Load(object sender, EventArgs e)
        {
            // Kept as the working connection in case loadTables stops early at its empty-field
            // check, so btNext still has a string to test.
            connection = Config.AppConfig.Instance.ConnectionString;
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Config.AppConfig.Instance.ConnectionString);
            txtServerName.Text = builder.DataSource;
            txtdbName.Text = builder.InitialCatalog;
            txtDbUser.Text = builder.UserID;
            txtDbPwd.Text = builder.Password;

            loadTables();
        }
        private void loadTables()
        {
            if (string.IsNullOrWhiteSpace(txtdbName.Text)
                || string.IsNullOrWhiteSpace(txtServerName.Text)
                || string.IsNullOrWhiteSpace(txtDbUser.Text))
            {
                UserMessageBox.Error("请先配置好数据库！");
                return;
            }
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.InitialCatalog = txtdbName.Text.Trim();
            builder.DataSource = txtServerName.Text.Trim();
            builder.UserID = txtDbUser.Text.Trim();
            builder.Password = txtDbPwd.Text.Trim();
            connection = builder.ToString();
            tables = null;
            // The first delegate runs the connection check and lists the tables. The second
            // reports an error or fills both combo boxes from that result.
            UserMessageBox.showWaitingFinishedAction(
                () =>
                {
                    if (DbHelperSQL.checkConnection(connection))
                    {
                        tables = DbExternalHelper.getAllUserTabels(connection, "");
                    }
                },
                () =>
                {
                    if (tables == null || tables.Count == 0)
                    {
                        UserMessageBox.Error("获取数据失败，请确认数据库连接正确。");
                    }
                    else
                    {
                        // Each combo box gets its own array. Binding both to one list would make
                        // them share a selection position, so choosing a table in one would change
                        // the other.
                        cbBookStore.DataSource = tables.ToArray();
                        cbBookInfo.DataSource = tables.ToArray();
                    }
                }, "加载中,请稍等...");
        }

        private void btNext_Click(object sender, EventArgs e)
        {
            
            // Tests the connection string from the last fetch, not the current text boxes. Edits
            // made without clicking 获取 are not used.
            if (DbHelperSQL.checkConnection(connection) && cbBookInfo.Items.Count > 0)
            {
                new SqlImportStep2(connection, cbBookInfo.Text, cbBookStore.Text)
                    .ModalShow();
                Close();
            }
            else
            {
                UserMessageBox.Error("请确认数据库连接正确。");
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            loadTables();
        }
    }
}
