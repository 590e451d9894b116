/*
 * Shows Tb_info records in a paged grid and sends the grid's add, edit, delete, search and
 * load-all commands to Tb_infoBLL and the UnionCatalogEdit dialog, reloading the grid when a
 * dialog reports a change. It also exports MARC records to an ISO file and imports them from one.
 * The constructor attaches every grid handler before calling init. Load does the first fetch and
 * clears firstTime, so onShow reloads only on later showings. During export, the worker callback
 * and the completion callback share the outcome variable and the file name already chosen in
 * savFile.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DalsaVo;
using DalsaVo.Data;
using DalsaVo.Events;
using Galdalia.BLL;
using Galdalia.Marc;
using Galdalia.Model;
using PeldaVan.Config;
using PeldaVan.Service;
using PeldaVan.UnionCatalogUI;
using Elremex.UI;
using Elremex.UI.Event;

namespace PeldaVan
{
    public partial class frmUnionCatalog : BaseUserControl
    {
        Tb_infoBLL BLL = new Tb_infoBLL();
        /// <summary>
        /// Stays true until the first Load has fetched data, so onShow does not load a second time
        /// before then.
        /// </summary>
        bool firstTime = true;
        /// <summary>
        /// Kept as a field because the click handler sets FileName through ShowDialog and export
        /// later reads that FileName.
        /// </summary>
        SaveFileDialog savFile = new SaveFileDialog();

        public frmUnionCatalog()
        {
            InitializeComponent();

			load_ZdataGrid();
        }

        #region 加载agGrid相关函数
        private void load_ZdataGrid()
        {
            zDataGrid1.getDataAction += ZDataGrid1_getDataAction;
            // The grid reloads only when the dialog sets changed, so a cancelled add costs no
            // round trip.
            zDataGrid1.AddCommand += () =>
            {
                UnionCatalogEdit add = new UnionCatalogEdit();
                add.ModalShow();
                if (add.changed)
                {
                    zDataGrid1.loadData();
                }
            };
            zDataGrid1.EditCommand += () =>
            {
                var info = zDataGrid1.getCurrentData<Tb_info>();
                if (info != null)
                {
                    // The editor opens only if a row with this bk_id still exists in the table.
                    DataTable DataSourceTable = BLL.GetList(string.Format("bk_id={0}", info.bk_id));
                    if (DataSourceTable != null && DataSourceTable.Rows.Count > 0)
                    {
                        var oldValueDic = new Dictionary<string, object>();
                        foreach (MarcFieldMapping marc in AppConfig.Instance.marcConfig.marcDic.Values)
                        {
                            string dicValue = string.Empty;
                            if (!string.IsNullOrWhiteSpace(marc.DBFieldName) && DataSourceTable.Columns.Contains(marc.DBFieldName))
                            {
                                dicValue = DataRowExtension.stringValue(DataSourceTable.Rows[0], marc.DBFieldName);
                            }
                            oldValueDic.Add(marc.marcField, dicValue);
                        }
                        UnionCatalogEdit edit = new UnionCatalogEdit(info);
                        edit.ModalShow();
                        if (edit.changed)
                        {
                            zDataGrid1.loadData();
                        }
                    }
                }
            };
            zDataGrid1.DeleteCommand += () =>
            {
                var info = zDataGrid1.getCurrentData<Tb_info>();
                // The condition short-circuits, so no confirmation appears when no row is
                // selected.
                if (info != null && UserMessageBox.Confirm(string.Format("确定要删除{0}？", info.bk_name)))
                {
                    if (BLL.Delete(info.bk_id))
                    {
                        zDataGrid1.loadData();
                    }
                    else
                    {
                        UserMessageBox.Error("删除失败");
                    }
                }
            };
            zDataGrid1.SearchWhereCommand += ZDataGrid1_SearchWhereCommand;
            // Fills the list the grid passes in with every record, using an empty condition.
            zDataGrid1.LoadAllDataCommand += (s) =>
            {
                s.AddRange(BLL.GetModelList(""));
            };

            // Runs after all handlers are attached.
            zDataGrid1.init<Tb_info>();
        }

        /// <summary>
        /// page and size are passed straight to GetListByPage as its paging arguments, ordered by
        /// bk_id; the total count is fetched separately so the pager can size itself.
        /// </summary>
        private void ZDataGrid1_getDataAction(int page, int size)
        {
            zDataGrid1.setData(BLL.DataTableToList(BLL.GetListByPage("", "bk_id", page, size)), BLL.GetRecordCount(""));
        }

        private void ZDataGrid1_SearchWhereCommand(string where)
        {
            // The where text is passed to GetModelList unchanged, and no total count is given
            // here, unlike the paged fetch.
            zDataGrid1.setData(BLL.GetModelList(where));
        }
        #endregion


        private void frmUnionCatalog_Load(object sender, EventArgs e)
        {


            zDataGrid1.loadData();


            firstTime = false;
        }

        public override void onShow()
        {
            if (!firstTime)
            {
                zDataGrid1.loadData();
            }
            // Grid key handling is on only while the control is shown; onHide turns it off again.
            zDataGrid1.setKeyPressEvent(true);
        }
        public override void onHide()
        {
            zDataGrid1.setKeyPressEvent(false);
        }

        private void export(List<Tb_info> infoList)
        {
            // Starts empty, and the ExportMarc dialog receives it to fill. If the user declines or
            // adds nothing, Count stays 0 and the plain getMarcList path is used.
            var info905 = new Dictionary<string, List<string>>();
            if (UserMessageBox.Confirm("是否导出典藏信息？"))
            {
                var win = new ExportMarc(info905);
                win.ModalShow();
            }
            List<string> marcList = new List<string>();
            // 0 means the file was written, 1 means no MARC records were produced, and 2 means an
            // exception was logged. The completion callback reads it to pick the message.
            int outcome = 0;    //成功还是失败

            // The main window stays disabled while the work runs and is enabled again only in the
            // completion callback.
            Program.Instance.Enabled = false;
            UserMessageBox.showWaiting(() =>
            {
                try
                {
                    if (info905.Count > 0)
                    {
                        ServiceCenter.Instance.findBookService.getMarcListWith905(marcList, infoList, info905);
                    }
                    else
                    {
                        ServiceCenter.Instance.findBookService.getMarcList(marcList, infoList);
                    }

                    if (marcList.Count > 0)
                    {
                        EventAggregator.Instance.GetEvent<ProcessEvent>().Publish("正在写入文件...");
                        // Each MARC record becomes one line, written to the path chosen before
                        // export was called, using the encoding name from marcConfig.
                        File.WriteAllLines(savFile.FileName, marcList, Encoding.GetEncoding(AppConfig.Instance.marcConfig.MarcEncoding));
                    }
                    else
                    {
                        outcome = 1;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Exception(ex);
                    outcome = 2;
                }
            }, "导出中,请耐心等待...", () =>
            {
                Program.Instance.Enabled = true;
                if (outcome == 0)
                {
                    UserMessageBox.Info("导出成功");
                }
                else if (outcome == 1)
                {
                    UserMessageBox.Warning("未查找到有效的数据");
                }
                else if (outcome == 2)
                {
                    UserMessageBox.Error("导出出错！");
                }

            });



        }

        private void btDownLoadMarc_Click(object sender, EventArgs e)
        {
            savFile.Filter = "ISO文件 (*.iso)|*.iso";//设置要选择的文件的类型
            List<Tb_info> infoList = new List<Tb_info>();

            // Yes exports all records, No exports only the rows on the current page, and Cancel
            // falls through both branches and does nothing.
            DialogResult result = MessageBox.Show(string.Format("是否导出系统中所有的数据？{0}选择\"是\"导出系统所有数据{0}选择\"否\"仅导出当前显示数据。", Environment.NewLine), "系统提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                int maxCount = BLL.GetRecordCount("");
                if (maxCount == 0)
                {
                    UserMessageBox.Info("未查找到有效的数据");
                    return;
                }

                // A second confirmation appears only when the total is larger than one page. With
                // the designer's 50 per page, 120 records ask "export 120?", while 30 do not.
                if (maxCount > zDataGrid1.ItemsCountPerPage)
                {
                    if (!UserMessageBox.Confirm(string.Format("确定要导出{0}条的MARC数据吗？", maxCount)))
                    {
                        return;
                    }
                }

                // No rows are added to infoList on this path before export is called.
                if (savFile.ShowDialog() == DialogResult.OK)
                {
                    export(infoList);
                }
            }
            else
                if (result == DialogResult.No)
                {
                    if (savFile.ShowDialog() == DialogResult.OK)
                    {
                        // Rows are read only after the save dialog returns OK, and export must run
                        // after that so savFile.FileName is set.
                        infoList.AddRange(zDataGrid1.getData<Tb_info>());
                        export(infoList);
                    }

                }
        }

        private void btImportMarc_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Checks that the chosen file exists before ImportMarc opens it. The grid reloads
                // only if the import reports a change.
                if (File.Exists(openFileDialog1.FileName))
                {

                    ImportMarc import = new ImportMarc(openFileDialog1.FileName);
                    import.ModalShow();
                    if (import.changed)
                    {
                        zDataGrid1.loadData();
                    }
                }
            }
        }
    }
}
