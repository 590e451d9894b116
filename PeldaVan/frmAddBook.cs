/*
 * Paged grid of holdings that wires add, edit, delete, search and load-all commands to
 * Tb_bookstore_BLL and reloads the grid after each change. Loading happens once on Load and again
 * on every later onShow; grid key handling is switched on in onShow and off in onHide.
 */
using System;
using System.Text.RegularExpressions;
using Elremex.UI;
using Galdalia.BLL;
using Galdalia.Model;
using PeldaVan.AddBookUI;

namespace PeldaVan
{
    /// <summary>
    /// 图书典藏：馆藏(tb_bookstore，连同书目题名)的分页列表，新增、编辑、删除、查询
    /// </summary>
    public partial class frmAddBook : BaseUserControl
    {
        Tb_bookstore_BLL BLL = new Tb_bookstore_BLL();
        /// <summary>
        /// Lets onShow skip the reload the first time, since Load already loads the data.
        /// </summary>
        bool firstTime = true;

        public frmAddBook()
        {
            InitializeComponent();

            // Every command handler is hooked up before init<Tb_bookstore> is called.
            load_ZdataGrid();
        }

        private void load_ZdataGrid()
        {
            zDataGrid1.getDataAction += ZDataGrid1_getDataAction;
            zDataGrid1.AddCommand += () =>
            {
                // The grid reloads only when the dialog reports a change.
                AddBookEdit add = new AddBookEdit();
                add.ModalShow();
                if (add.changed)
                {
                    zDataGrid1.loadData();
                }
            };
            zDataGrid1.EditCommand += () =>
            {
                var book = zDataGrid1.getCurrentData<Tb_bookstore>();
                if (book != null)
                {
                    // 已被删除的馆藏不再打开编辑
                    if (!BLL.Exists(book.barid))
                    {
                        // The grid is reloaded so the missing row disappears.
                        UserMessageBox.Error("该馆藏已不存在！");
                        zDataGrid1.loadData();
                        return;
                    }
                    AddBookEdit edit = new AddBookEdit(book);
                    edit.ModalShow();
                    if (edit.changed)
                    {
                        zDataGrid1.loadData();
                    }
                }
            };
            zDataGrid1.DeleteCommand += () =>
            {
                var book = zDataGrid1.getCurrentData<Tb_bookstore>();
                // The confirm text shows the barcode and title; declining does nothing.
                if (book != null && UserMessageBox.Confirm(string.Format("确定要删除{0}({1})？", book.barid, book.bk_name)))
                {
                    if (BLL.Delete(book.barid))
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
            zDataGrid1.LoadAllDataCommand += (s) =>
            {
                // An empty where clause loads every row into the list the grid passes in.
                s.AddRange(BLL.GetModelList(""));
            };

            zDataGrid1.init<Tb_bookstore>(true);
        }

        /// <summary>
        /// 按条码号排序的一页馆藏，总数用于分页
        /// </summary>
        private void ZDataGrid1_getDataAction(int page, int size)
        {
            // Takes the page ordered by barid, and the total count across the table for the pager.
            zDataGrid1.setData(BLL.DataTableToList(BLL.GetListByPage("", "barid", page, size)), BLL.GetRecordCount(""));
        }

        /// <summary>
        /// 查询条件按显示列生成；“状态”列是由state算出的文本，不是数据库列，从条件中去掉
        /// </summary>
        private void ZDataGrid1_SearchWhereCommand(string where)
        {
            where = Regex.Replace(where, @" or stateString like '(?:[^']|'')*'|stateString like '(?:[^']|'')*' or ", "");
            // The regex removes the stateString term in either position: for example, "barid like
            // '%a%' or stateString like '%a%' or bk_name like '%a%'" becomes "barid like '%a%' or
            // bk_name like '%a%'". The quoted pattern allows doubled quotes inside the literal.
            zDataGrid1.setData(BLL.GetModelList(where));
        }

        private void frmAddBook_Load(object sender, EventArgs e)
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
            // Key handling is switched on here and off again in onHide.
            zDataGrid1.setKeyPressEvent(true);
        }

        public override void onHide()
        {
            zDataGrid1.setKeyPressEvent(false);
        }
    }
}
