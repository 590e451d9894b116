/*
 * Lists the per-location records (Tb_sn) for the location picked in cbGcd and lets the user edit,
 * increment, decrement, auto-generate, delete, import and export them. Every grid refresh goes
 * through the action wired in the Load handler, which asks bll to fill snList for the current gcd
 * and hands that list to the grid. Changing actions ask for a fresh login through frmLogin, run
 * the bll call inside UserMessageBox.showWaiting, and reload the grid in its completion callback.
 * Import turns a tab-separated file into a DataTable, lets the user map its columns onto the grid
 * headers, and writes all rows in one SQL transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Galdalia.BLL;
using DalsaVo.Attributes;
using Elremex.UI;
using Galdalia.Model;
using PeldaVan.Service;
using System.IO;
using GALDALIA.DBUtility;
using System.Data.SqlClient;

namespace PeldaVan.ConfigUI
{
    public partial class ZhongCiManagement : ExModalFrom
    {
        private Bll_Tb_sn bll = new Bll_Tb_sn();
        /// <summary>
        /// Returns cbGcd.SelectedValue as text, which is the id of the selected place because
        /// ValueMember is "id". When called off the UI thread it reads the combo box through
        /// Invoke, so the lambdas given to showWaiting and the grid's data action can read it too.
        /// </summary>
        public String gcd
        {
            get
            {
                String ret = null; ;
                if(InvokeRequired)
                {
                    Invoke(new Action(
                        ()=>
                        {
                         ret = cbGcd.SelectedValue.ToString();
                        }));
                }
                else
                {
                    ret = cbGcd.SelectedValue.ToString();
                }
                return ret;
               
            }
        }
        /// <summary>
        /// Shared between loading and the bulk actions: getListByGcd fills it, the grid shows it,
        /// and plus1/sub1 receive it, so those two act on whatever was loaded last.
        /// </summary>
        public List<Tb_sn> snList = new List<Tb_sn>();
        public ZhongCiManagement()
        {
            InitializeComponent();
        }

        private void ZhongCiManagement_Load(object sender, EventArgs e)
        {
            List<Tb_place> all = new List<Tb_place>();
            // Leading entry with an empty id stands for all locations; when it is selected gcd is
            // blank, and import then takes the tb_tp_sn branch.
            all.Add(new Tb_place{ id="",gcd="所有馆藏地"});
            all.AddRange(ServiceCenter.Instance.cacheService.placeList);
            cbGcd.DataSource = all;
            // Page and size are ignored, so every load fetches the whole list for the current gcd.
            zDataGrid1.getDataAction += (page, size) =>
            {
                bll.getListByGcd(gcd, snList);
                    zDataGrid1.setData(snList);
            };
            zDataGrid1.EditCommand += ZDataGrid1_EditCommand;  
            // Both handlers are attached before init and the first loadData, so the first load
            // already goes through the data action.
            zDataGrid1.init<Tb_sn>(true);

            zDataGrid1.loadData();
        }

        private void ZDataGrid1_EditCommand()
        {
            // Nothing happens when no row is current; otherwise the row goes to ZchEdit, and only
            // a changed result is saved back for the current gcd.
            Tb_sn currentSn = zDataGrid1.getCurrentData<Tb_sn>();
            if(null!= currentSn)
            {
                ZchEdit editor = new ZchEdit(currentSn);
                editor.ModalShow();
                if(editor.changed)
                {
                    // On failure the error is shown and the method returns without reloading, so
                    // the grid keeps its old values.
                    if (!bll.update(gcd, editor.currentSn))
                    {
                        UserMessageBox.Error("更新失败");
                        return;
                    }
                    zDataGrid1.loadData();
                }
            }
        }

        private void cbGcd_SelectedIndexChanged(object sender, EventArgs e)
        {
            zDataGrid1.loadData();
        }

        private void btDeleteAll_Click(object sender, EventArgs e)
        {
            // Needs both the confirmation and a successful re-login before deleteAll runs for the
            // current gcd.
            if(UserMessageBox.Confirm(string.Format( "确定要删除所有种次号吗？")))
            {
                frmLogin login = new frmLogin(false);
                login.ShowDialog();
                if (login.logined)
                {
                    UserMessageBox.showWaiting(() => { bll.deleteAll(gcd); }, "删除中,请等待...", () => {
                        zDataGrid1.loadData();
                    });
                }
            }
        }

        /// <summary>
        /// Unlike delete and auto-generate there is no confirmation prompt; only the login check
        /// stands before plus1 runs.
        /// </summary>
        private void btPlus_Click(object sender, EventArgs e)
        {
            frmLogin login = new frmLogin(false);
            login.ShowDialog();
            if(login.logined)
            {
                UserMessageBox.showWaiting(() => { bll.plus1(gcd, snList); }, "操作中,请等待...", () => {
                    zDataGrid1.loadData();
                });
            }
        }

        private void btSub_Click(object sender, EventArgs e)
        {
            frmLogin login = new frmLogin(false);
            login.ShowDialog();
            if (login.logined)
            {
                UserMessageBox.showWaiting(() => { bll.sub1(gcd, snList); }, "操作中,请等待...", () =>
                {
                    zDataGrid1.loadData();
                });
            }
        }

        private void btAuto_Click(object sender, EventArgs e)
        {
            // The {0} in the warning text is replaced by Environment.NewLine to break the message
            // into two paragraphs.
            if (UserMessageBox.Confirm(string.Format("特别提示：使用当前功能有可能会发生意外错误,请慎重使用！{0}  此功能为根据系统已有图书的索取号（书架位置）自动生成最大种次号，以便后期新增图书时种次号可以在新产生的最大种次号后依次递增，此步操作可能会导致系统中所有最大种次号发生改变，请做好系统备份！请确保您系统中的图书索取号生成方式为：“分类号 / 种次号”，否则自动生成的最大种次号可能有误，甚至出错意外错误。",Environment.NewLine)))
            {
                frmLogin login = new frmLogin(false);
                login.ShowDialog();
                if (login.logined)
                {
                    bool success = false;
                    // success is set inside the work lambda and read in the completion callback,
                    // so the grid reloads only when autoGenerateSn returned true.
                    UserMessageBox.showWaiting(() => { success = bll.autoGenerateSn(gcd);}, "生成中,请等待...", () =>
                    {
                        if(success)
                        {
                            zDataGrid1.loadData();
                        }
                        else
                        {
                            UserMessageBox.Error("自动生成失败！");
                        }
                    });
                }
              
            }
        }

        private void btImport_Click(object sender, EventArgs e)
        {
            // Runs only when the user confirms a file and that file still exists.
            if(openFileDialog1.ShowDialog()== System.Windows.Forms.DialogResult.OK && File.Exists(openFileDialog1.FileName))
            {
                var lines = File.ReadAllLines(openFileDialog1.FileName);
                // The first line is the header, so a file with just a header line counts as empty
                // and only gets the warning.
                if(lines.Length > 1)
                {
                    DataTable dt = new DataTable();

                    // Header fields become trimmed column names; a blank title stops the import,
                    // and a repeated title makes Columns.Add throw DuplicateNameException.
                    foreach (var title in lines[0].Split('\t'))
                    {
                        if(string.IsNullOrWhiteSpace(title))
                        {
                            UserMessageBox.Error("列标题为空！");
                            return;
                        }
                        dt.Columns.Add(title.Trim());
                    }
                    // Each data line must split into exactly as many tab fields as the header:
                    // with header "a\tb" the line "x" gives 1 field against 2 columns and aborts
                    // before anything is written.
                    for (var i =1;i < lines.Length;++i)
                    {
                        var row = lines[i];
                        var fields = row.Split('\t');
                        if(fields.Length != dt.Columns.Count)
                        {
                            UserMessageBox.Error("内容与标题个数不一致！");
                            return;
                        }
                        dt.Rows.Add(fields);
                    }

                    // Grid headers are the targets of the mapping dialog; a null desData means the
                    // dialog was left without a result and the import ends silently.
                    var lable = zDataGrid1.getHeaderList();

                    if (null != lable && lable.Count > 0)
                    {
                        Elremex.UI.ImportDataMarpping dataDialog = new Elremex.UI.ImportDataMarpping( dt, lable);
                        dataDialog.ModalShow();
                        if (null != dataDialog.desData)
                        {

                            var dic = zDataGrid1.getHeaderDic();
                            // Each mapped header needs its own dictionary entry; a count mismatch
                            // is reported as duplicate titles and nothing is written.
                            if(null != dic && dic.Count == lable.Count)
                            {
                                bool success = false;
                                UserMessageBox.showWaiting(() => {
                                    //数据库操作
                                    List<CommandInfo> cmds = new List<CommandInfo>();
                                    if (!string.IsNullOrWhiteSpace(gcd))
                                    {
                                        foreach (var row in dataDialog.desData.Rows)
                                        {
                                            List<SqlParameter> ps = new List<SqlParameter>();
                                            ps.Add(new SqlParameter("@storeGcd", gcd));
                                            StringBuilder sb = new StringBuilder(string.Format("insert into tb_store_sn(store, "));
                                            StringBuilder sbP = new StringBuilder("values (@storeGcd,");
                                            // Each dictionary key names a column of desData, and
                                            // the value's name is both the table column and the
                                            // parameter name.
                                            foreach (KeyValuePair<string, DataSourceAttribute> column in dic)
                                            {
                                                ps.Add(new SqlParameter(string.Format("@{0}", column.Value.name), ((DataRow)row)[column.Key]));
                                                sb.Append(string.Format("{0},", column.Value.name));
                                                sbP.Append(string.Format("@{0},", column.Value.name));
                                            }
                                            // With mapped names a and b the text grows to "insert
                                            // into tb_store_sn(store, a,b," and "values
                                            // (@storeGcd,@a,@b,"; trimming the last comma of each
                                            // and closing both gives "insert into
                                            // tb_store_sn(store, a,b) values (@storeGcd,@a,@b) ".
                                            // The dictionary is never empty here, because its
                                            // count equals the non-zero header count.
                                            sb = sb.Remove(sb.Length - 1, 1);
                                            sb.Append(") ");
                                            sbP = sbP.Remove(sbP.Length - 1, 1);
                                            sb.Append(sbP.ToString());
                                            sb.Append(") ");
                                            cmds.Add(new CommandInfo { CommandText = sb.ToString(), Parameters = ps.ToArray() });
                                        }
                                    }
                                    else
                                    {
                                        foreach (var row in dataDialog.desData.Rows)
                                        {
                                            List<SqlParameter> ps = new List<SqlParameter>();
                                            // Without a location the rows go to tb_tp_sn with no
                                            // store column, so only the mapped fields are
                                            // inserted.
                                            StringBuilder sb = new StringBuilder(string.Format("insert into tb_tp_sn("));
                                            StringBuilder sbP = new StringBuilder(string.Format("values ("));
                                            foreach (KeyValuePair<string, DataSourceAttribute> column in dic)
                                            {
                                                ps.Add(new SqlParameter(string.Format("@{0}", column.Value.name), ((DataRow)row)[column.Key]));
                                                sb.Append(string.Format("{0},", column.Value.name));
                                                sbP.Append(string.Format("@{0},", column.Value.name));
                                            }
                                            sb = sb.Remove(sb.Length - 1, 1);
                                            sb.Append(") ");
                                            sbP = sbP.Remove(sbP.Length - 1, 1);
                                            sb.Append(sbP.ToString());
                                            sb.Append(") ");
                                            cmds.Add(new CommandInfo { CommandText = sb.ToString(), Parameters = ps.ToArray() });
                                        }
                                    }
                                    // All inserts run in one transaction; when desData has no rows
                                    // no command is built, success stays false and the failure
                                    // message is shown.
                                    if (cmds.Count > 0)
                                    {
                                        success = DbHelperSQL.ExecuteSqlTran(cmds) != 0;
                                    }
                                }, "导入中,请等待...", () => {
                                    if (success)
                                    {
                                        zDataGrid1.loadData();
                                    }
                                    else
                                    {
                                        UserMessageBox.Error("导入失败,可能存在重复项！");
                                    }

                                });
                            }
                            else
                            {
                                UserMessageBox.Error("列标题重复，导入失败！");
                            }
                        }
                        else
                        {
                            return;
                        }
                        
                    }

                }
                else
                {
                    UserMessageBox.Warning("文件里没有数据！");
                }
            }
        }

        private void btExport_Click(object sender, EventArgs e)
        {
            if(saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Writes a header line and one "tp_nme<TAB>sn_max" line per row the grid holds, in
                // the tab-separated layout that the import reads back.
                var rows = zDataGrid1.getData<Tb_sn>();
                List<string> lines = new List<string>();
                lines.Add(string.Format("分类号\t种次号"));
                foreach (var sn in rows)
                {
                    lines.Add(string.Format("{0}\t{1}", sn.tp_nme, sn.sn_max));
                }
                File.WriteAllLines(saveFileDialog1.FileName, lines.ToArray());
                UserMessageBox.Info("保存成功");
            }
        }
    }
}
