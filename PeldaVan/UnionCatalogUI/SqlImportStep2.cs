/*
 * Second step of an SQL import. The constructor records the connection and the two source table
 * names, and sets oneTabel when the names match. Load reads the source tables' columns, then fills
 * one grid with the target columns of tb_info and the other with those of tb_bookstore. The user
 * maps a source column onto each row through a popup. Next passes both grids to
 * TransTarget.initTabel. With two tables, the book grid's first row is TransTarget.boodId, and its
 * mapped value mirrors the info row ticked as mapping key, so infoDatagridView_CellClick and Load
 * must agree on that row layout.
 */
using GALDALIA.DBUtility;
using Elremex.UI;
using System.Diagnostics;
using System.IO;
using DalsaVo;
using PeldaVan.Config;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PeldaVan.UnionCatalogUI
{
    public partial class SqlImportStep2 : ExModalFrom
    {
        private Dictionary<string, string> infoDic = new Dictionary<string, string>();
        private Dictionary<string, string> bookDic = new Dictionary<string, string>();

        private string connection;
        private string infoTabel;
        private string bookTabel;
        List<string> infoColumns;
        List<string> bookColumns;
        /// <summary>
        /// True when info and book name the same table; the comparison is case-sensitive, so "a"
        /// and "A" count as two tables.
        /// </summary>
        private bool oneTabel;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="connection"></param>
        public SqlImportStep2(string connection,string info, string book)
        {
            InitializeComponent();
            this.infoTabel = info;
            this.connection = connection;
            this.bookTabel = book;
            if (info.Equals(book))
            {
                this.oneTabel = true;
            }
        }

        /// <summary>
        /// 选择列名
        /// </summary>
        private void infoDatagridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView view = sender as DataGridView;
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            //判定是否点击了列名这一列
            if (e.ColumnIndex == 1)
            {
                // With two tables, book row 0 is the boodId row, whose value is filled from the
                // info grid's key row rather than chosen here.
                if(view.Name != "infoDatagridView" && oneTabel == false)
                {
                    if(e.RowIndex == 0)
                    {
                        return;
                    }
                }
                //弹窗选择
                SelectSrcCol selectSrcCol = new SelectSrcCol(view.Name == "infoDatagridView" ? infoColumns : bookColumns);
                selectSrcCol.ModalShow();
                // A null selection leaves the cell unchanged.
                if (selectSrcCol.selected != null)
                //设置值
                {
                    view.Rows[e.RowIndex].Cells[1].Value = selectSrcCol.selected;
                    // Reselecting the source column of a row already ticked as mapping key keeps
                    // book row 0 in step with it.
                    if (!oneTabel && view == infoDatagridView)
                    {
                        int rowIndex = e.RowIndex;
                        if (infoDatagridView.Rows[rowIndex].Cells[4].Value != null && (bool)infoDatagridView.Rows[rowIndex].Cells[4].Value == true)
                        {
                            bookDatagrid.Rows[0].Cells[1].Value = selectSrcCol.selected;
                        }
                    }
                }
            }

            // Only the info grid has a column 4 (mapKey); the book grid has columns 0 to 3, so
            // this branch always refers to infoDatagridView.
            if (e.ColumnIndex == 4 && oneTabel == false)
            {
                int rowIndex = e.RowIndex;
                //非控件回填
                if (infoDatagridView.Rows[rowIndex].Cells[1] != null)
                {
                    // The click comes before the box changes, so an unticked box is being ticked.
                    if (infoDatagridView.Rows[rowIndex].Cells[4].Value == null || (bool)infoDatagridView.Rows[rowIndex].Cells[4].Value == false)
                    {
                        // The current mapped value is copied, null if none was picked yet. Ticking
                        // another row overwrites it, and unticking does not clear it.
                        bookDatagrid.Rows[0].Cells[1].Value = infoDatagridView.Rows[rowIndex].Cells[1].Value;
                    }
                }
            }

        }

        /// <summary>
        /// 获取文本
        /// </summary>
        /// <param name="info">是否编目表</param>
        /// <param name="name">名称</param>
        private void getDirInfo(bool info, string name, DataGridViewCell cell)
        {
            // The display text is "label(name)" when the dictionary has the name, e.g. label X for
            // column price gives "X(price)"; otherwise it is just the name. Tag always holds the
            // raw column name.
            Dictionary<string, string> dic = AppConfig.Instance.infoDic;
            if (!info)
            {
                dic = AppConfig.Instance.bookDic;
            }
            if (dic.ContainsKey(name))
            {
                cell.Value = string.Format("{0}({1})", dic[name],name);
            }
            else
            {
                cell.Value = name;
            }
            cell.Tag = name;
        }


        /// <summary>
        /// 初始化Load事件
        /// </summary>
        private void SqlImportStep2_Load(object sender, EventArgs e)
        {
            // The first action fetches both source column lists; the second builds the grids once
            // that is done.
            UserMessageBox.showWaitingFinishedAction(() =>
            {
                infoColumns = DbExternalHelper.getAllColumnsByTabelName(this.connection, this.infoTabel);
                bookColumns = DbExternalHelper.getAllColumnsByTabelName(this.connection, this.bookTabel);
            }, () =>
            {
                // A table with no columns, such as after a failed connection, closes the form
                // before any rows are added.
                if (infoColumns.Count == 0 || bookColumns.Count == 0)
                {
                    UserMessageBox.Error("获取数据失败，请确认数据库连接正确。");
                    this.Close();
                    return;
                }
            //初始化字典数据
            List<string> plist = DbExternalHelper.getAllColumnsByTabelName("tb_info");
                // bk_id gets no row in either grid.
                foreach (string column in plist)
                {
                    if ("bk_id".Equals(column))
                    {
                        continue;
                    }
                    int rowIndex = infoDatagridView.Rows.Add();
                    getDirInfo(true, column, infoDatagridView.Rows[rowIndex].Cells[0]);
                }

                List<string> bookList = DbExternalHelper.getAllColumnsByTabelName("tb_bookstore");
                if (!oneTabel)
                {
                    // Inserting at index 0 makes boodId row 0 of the book grid, which the click
                    // handler relies on.
                    bookList.Insert(0, TransTarget.boodId);
                }
                foreach (string column in bookList)
                {
                    if ("bk_id".Equals(column))
                    {
                        continue;
                    }
                    int rowIndex = bookDatagrid.Rows.Add();
                    getDirInfo(false, column, bookDatagrid.Rows[rowIndex].Cells[0]);

                    // In the book grid, column 3 is not-null; barid, place and store are forced to
                    // ticked and locked.
                    if ("barid".Equals(column) || "place".Equals(column) || "store".Equals(column))
                    {
                        bookDatagrid.Rows[rowIndex].Cells[3].Value = true;
                        bookDatagrid.Rows[rowIndex].Cells[3].ReadOnly = true;
                    }
                    // The boodId row is locked against direct mapping and fixed as unique.
                    if (column.Equals(TransTarget.boodId))
                    {
                        bookDatagrid.Rows[rowIndex].Cells[1].ReadOnly = true;
                        bookDatagrid.Rows[rowIndex].Cells[2].Value = true;
                        bookDatagrid.Rows[rowIndex].Cells[2].ReadOnly = true;
                    }
                }

            }, "加载中,请稍等...");
        }

        /// <summary>
        /// 开始数据转换
        /// </summary>
        private void startTrans()
        {
          
        }

        /// <summary>
        /// 显示说明页
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help document is looked up under ApplicationFilePath.helpPath; a missing file or
            // a failed Process.Start each show an error instead of throwing.
            String fileStr = Path.Combine(ApplicationFilePath.helpPath, "SQL导入说明.docx");
            if (!File.Exists(fileStr))
            {
                UserMessageBox.Error("文件不存在！");
                return;
            }
            try
            {
                Process.Start(fileStr);
            }
            catch
            {
                UserMessageBox.Error("打开说明失败！");
            }
        }

        /// <summary>
        /// 向下一页
        /// </summary>
        private void btNext_Click(object sender, EventArgs e)
        {
            // The form stays disabled until the finish action runs, so the grids cannot change
            // while initTabel reads them.
            this.Enabled = false;
            string msg = string.Empty;
            UserMessageBox.showWaitingFinishedAction(() =>
            {
                TransTarget tran = new TransTarget();
                // initTabel reads both grids directly and returns an error message, or an empty
                // one on success.
                msg = tran.initTabel( this.connection, this.oneTabel,this.infoDatagridView, this.bookDatagrid, this.infoTabel, this.bookTabel);
            }, ()=>
            {
                this.Enabled = true;
                // Only an empty or whitespace message counts as success and closes the form;
                // otherwise it stays open for corrections.
                if (string.IsNullOrWhiteSpace(msg))
                {
                    UserMessageBox.Info("导入成功");
                    this.Close();
                    return;
                }
                UserMessageBox.Error(msg);
            }, "加载中,请稍等...");
        }
        

        /// <summary>
        /// 取消
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
