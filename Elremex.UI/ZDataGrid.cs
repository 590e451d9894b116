/*
 * Paged grid with a title bar, toolbar, table and pager, whose columns come from reflection over
 * T's properties. init<T> chooses and orders the columns, and loadData raises getDataAction with
 * the current page. The handler is expected to call setData, which stores the rows, fills the grid
 * by reading each property and refreshes the pager. Toolbar buttons, double-click and the optional
 * KeyPressEvent subscription raise the Add/Edit/Delete events, change page, search or export.
 * Search and export fall back to local data when no handler for them is attached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DalsaVo.Attributes;
using DalsaVo.Events;
using Elremex.UI.Event;

namespace Elremex.UI
{
    /// <summary>
    /// 数据表格：标题栏（tableName）、工具栏（新增、编辑、删除、查询、导出）、表格、分页栏。
    /// 列由 init&lt;T&gt;() 从 T 带 [DataSourceAttribute] 的属性生成；数据由 getDataAction 的处理者取来后交给 setData。
    /// </summary>
    public class ZDataGrid : UserControl
    {
        private readonly Panel plTitle;
        private readonly Panel plControl;
        private readonly Panel plPager;
        private readonly Label lbTitle;
        private readonly Label lbPage;
        private readonly ExButton btAdd, btEdit, btDelete, btSearch, btExport, btFirst, btPrev, btNext, btLast;
        private readonly ExWaterMarkTextBox txtSearch;
        private readonly ExDataGridView grid;
        /// <summary>
        /// Kept in a field so setKeyPressEvent subscribes and unsubscribes the same delegate, and
        /// so onKeyPress can re-post itself to the UI thread.
        /// </summary>
        private readonly Action<KeyEventArgs> keyHandler;

        /// <summary>显示的列：属性与其列定义，已排序</summary>
        private List<KeyValuePair<PropertyInfo, DataSourceAttribute>> columns = new List<KeyValuePair<PropertyInfo, DataSourceAttribute>>();
        /// <summary>最近一次 setData 的全部行（本地查询在其中筛选）</summary>
        private List<object> rows = new List<object>();
        private bool showTitle = true, showControl = true, showBottom = true, onlyShowModel, cansort = true;
        /// <summary>
        /// loaded records that loadData has run, so OnLoad does not fetch a second time. keyEventOn
        /// tells Dispose whether to unsubscribe.
        /// </summary>
        private bool dbClickEdit, keyEventOn, loaded;
        /// <summary>
        /// pageCount is derived from totalItems and itemsCountPerPage and is at least 1 after every
        /// assignment.
        /// </summary>
        private int currentPage = 1, itemsCountPerPage = 50, totalItems, pageCount = 1;

        public ZDataGrid()
        {
            Font = new Font("微软雅黑", 9F);
            BackColor = Color.White;

            lbTitle = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(8, 0, 0, 0), Font = new Font("微软雅黑", 10.5F, FontStyle.Bold), ForeColor = Color.FromArgb(51, 51, 51) };
            plTitle = new Panel { Dock = DockStyle.Top, Height = 30, BackColor = Color.FromArgb(245, 247, 250) };
            plTitle.Controls.Add(lbTitle);

            plControl = new Panel { Dock = DockStyle.Top, Height = 36 };
            // Each button only raises the matching event, so with no handler attached a click does
            // nothing.
            btAdd = newButton("新增", (s, e) => raise(AddCommand));
            btEdit = newButton("编辑", (s, e) => raise(EditCommand));
            btDelete = newButton("删除", (s, e) => raise(DeleteCommand));
            btSearch = newButton("查询", (s, e) => search());
            btExport = newButton("导出", (s, e) => export());
            txtSearch = new ExWaterMarkTextBox { Width = 160, WaterMarkText = "请输入关键字" };
            // SuppressKeyPress keeps Enter from being passed on to the text box after it triggers
            // the search.
            txtSearch.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; search(); } };
            plControl.Controls.AddRange(new Control[] { btAdd, btEdit, btDelete, txtSearch, btSearch, btExport });
            plControl.Resize += (s, e) => layoutControlPanel();

            plPager = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            btFirst = newButton("首页", (s, e) => gotoPage(1));
            btPrev = newButton("上一页", (s, e) => gotoPage(currentPage - 1));
            btNext = newButton("下一页", (s, e) => gotoPage(currentPage + 1));
            btLast = newButton("末页", (s, e) => gotoPage(pageCount));
            lbPage = new Label { AutoSize = false, Width = 220, Height = 26, TextAlign = ContentAlignment.MiddleCenter };
            plPager.Controls.AddRange(new Control[] { btFirst, btPrev, lbPage, btNext, btLast });
            plPager.Resize += (s, e) => layoutPager();

            grid = new ExDataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                RowHeadersVisible = false,
                BackgroundColor = Color.White,
                BorderColor = Color.FromArgb(224, 224, 224),
                ShowBorder = true,
                EnableHeadersVisualStyles = false,
                ColumnHeadersHeight = 32,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing
            };
            grid.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(235, 238, 242);
            grid.RowTemplate.Height = 28;
            // Header double-clicks have RowIndex -1 and are ignored.
            grid.CellDoubleClick += (s, e) => { if (dbClickEdit && e.RowIndex >= 0) raise(EditCommand); };

            // 停靠顺序：标题、工具栏在上，分页在下，表格填充
            Controls.Add(grid);
            Controls.Add(plPager);
            Controls.Add(plControl);
            Controls.Add(plTitle);

            keyHandler = onKeyPress;
            // Before any data arrives this shows page 1 of 1 with 0 items and disables all four
            // navigation buttons.
            updatePager();
        }

        #region 事件

        /// <summary>取数据：参数为 (CurrentPage, ItemsCountPerPage)，处理者取数后调用 setData</summary>
        public event Action<int, int> getDataAction;

        public event Action AddCommand;

        public event Action EditCommand;

        public event Action DeleteCommand;

        /// <summary>查询：参数为由关键字生成的 SQL where 条件</summary>
        public event Action<string> SearchWhereCommand;

        /// <summary>导出全部数据：处理者把所有行加入给出的列表</summary>
        public event Action<List<object>> LoadAllDataCommand;

        #endregion

        #region 属性

        /// <summary>点击列标题排序</summary>
        public bool Cansort
        {
            get { return cansort; }
            set
            {
                cansort = value;
                // Applies to columns that already exist; init<T> reads cansort for the columns it
                // creates later.
                foreach (DataGridViewColumn c in grid.Columns)
                {
                    c.SortMode = value ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                }
            }
        }

        /// <summary>当前页（从 1 开始）</summary>
        public int CurrentPage
        {
            get { return currentPage; }
            // Clamped only from below. A value above pageCount is stored as it is and leaves Next
            // and Last disabled.
            set { currentPage = Math.Max(1, value); updatePager(); }
        }

        /// <summary>总条数</summary>
        public int TotalItems
        {
            get { return totalItems; }
            // Ceiling division: 101 items at 50 per page gives (101 + 49) / 50 = 3 pages, and 0
            // items still gives 1 page.
            set { totalItems = Math.Max(0, value); pageCount = Math.Max(1, (totalItems + itemsCountPerPage - 1) / itemsCountPerPage); updatePager(); }
        }

        /// <summary>每页条数</summary>
        public int ItemsCountPerPage
        {
            get { return itemsCountPerPage; }
            // Reassigning TotalItems recomputes pageCount for the new page size.
            set { itemsCountPerPage = Math.Max(1, value); TotalItems = totalItems; }
        }

        /// <summary>只查看：隐藏新增、编辑、删除</summary>
        public bool OnlyShowModel
        {
            get { return onlyShowModel; }
            set { onlyShowModel = value; btAdd.Visible = btEdit.Visible = btDelete.Visible = !value; }
        }

        public bool ShowTitlePanel
        {
            get { return showTitle; }
            set { showTitle = value; plTitle.Visible = value; }
        }

        public bool ShowControlanel
        {
            get { return showControl; }
            set { showControl = value; plControl.Visible = value; }
        }

        public bool ShowBottomlanel
        {
            get { return showBottom; }
            set { showBottom = value; plPager.Visible = value; }
        }

        /// <summary>控件加载时若尚未取过数据，自动调用 loadData</summary>
        public bool startGetData { get; set; }

        /// <summary>表格标题（也作导出文件名与导出标题）</summary>
        public string tableName
        {
            get { return lbTitle.Text; }
            set { lbTitle.Text = value; }
        }

        /// <summary>导出时第一行写列标题</summary>
        public bool ExportWithColumnHeader { get; set; }

        /// <summary>导出时先写表格标题</summary>
        public bool ExportWithTitle { get; set; }

        #endregion

        /// <summary>
        /// 按 T 带 [DataSourceAttribute] 的属性生成列：只取 show 的属性；index &gt; 0 的按 index 排在前，其余按声明顺序在后；
        /// 未给 disPlayName 时标题用属性名，未给 name 时列名用属性名。
        /// </summary>
        /// <param name="dbClickEdit">双击行时触发 EditCommand</param>
        public void init<T>(bool dbClickEdit = false)
        {
            this.dbClickEdit = dbClickEdit;
            // Example: index values 2, 0 and 1 give the order index 1, index 2, then the unindexed
            // property. OrderBy is stable, so unindexed properties keep the order GetProperties
            // returns.
            columns = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Select(p => new KeyValuePair<PropertyInfo, DataSourceAttribute>(p, (DataSourceAttribute)Attribute.GetCustomAttribute(p, typeof(DataSourceAttribute))))
                .Where(kv => kv.Value != null && kv.Value.show)
                .OrderBy(kv => kv.Value.index > 0 ? kv.Value.index : int.MaxValue)
                .ToList();
            foreach (var kv in columns)
            {
                // Fills defaults into the attribute objects held in columns, so getHeaderList,
                // getHeaderDic and buildWhere see them later.
                if (string.IsNullOrEmpty(kv.Value.disPlayName)) kv.Value.disPlayName = kv.Key.Name;
                if (string.IsNullOrEmpty(kv.Value.name)) kv.Value.name = kv.Key.Name;
            }

            grid.Rows.Clear();
            grid.Columns.Clear();
            foreach (var kv in columns)
            {
                // Nullable types are unwrapped so that bool? also gets a check-box column.
                Type type = Nullable.GetUnderlyingType(kv.Key.PropertyType) ?? kv.Key.PropertyType;
                DataGridViewColumn col = type == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                col.Name = kv.Key.Name;
                col.HeaderText = kv.Value.disPlayName;
                col.ValueType = type;
                col.Width = kv.Value.width > 0 ? kv.Value.width : 120;
                col.SortMode = cansort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                grid.Columns.Add(col);
            }
            if (grid.Columns.Count > 0)
            {
                // 最后一列填满剩余宽度
                var last = grid.Columns[grid.Columns.Count - 1];
                // The fill column keeps its set width as a minimum, bounded to 20..200; a width of
                // 120 keeps 120 and a width of 300 keeps 200.
                last.MinimumWidth = Math.Max(20, Math.Min(last.Width, 200));
                last.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        /// <summary>
        /// 以 (CurrentPage, ItemsCountPerPage) 触发 getDataAction
        /// </summary>
        public void loadData()
        {
            // Set before raising the event, so OnLoad will not fetch again even when no handler is
            // attached.
            loaded = true;
            var handler = getDataAction;
            if (handler != null)
            {
                handler(currentPage, itemsCountPerPage);
            }
        }

        /// <summary>
        /// 显示数据（不分页：总数即行数）
        /// </summary>
        public void setData(IEnumerable data)
        {
            rows = data == null ? new List<object>() : data.Cast<object>().ToList();
            // Drops paging: a single page holds every row, and the page is reset to 1.
            currentPage = 1;
            totalItems = rows.Count;
            pageCount = 1;
            fill(rows);
            updatePager();
        }

        /// <summary>
        /// 显示当前页数据，total 为总条数（分页用）
        /// </summary>
        public void setData(IEnumerable data, int total)
        {
            rows = data == null ? new List<object>() : data.Cast<object>().ToList();
            // Setting TotalItems first recomputes pageCount, which the check below compares
            // against.
            TotalItems = total;
            // Example: 51 items at 50 per page while on page 2. After the last item is deleted,
            // the handler returns no rows and a total of 50, so pageCount becomes 1 and the grid
            // jumps to page 1 and fetches again.
            if (rows.Count == 0 && total > 0 && currentPage > pageCount)
            {
                // 当前页已不存在（如删除了末页最后一条）：转到最后一页
                currentPage = pageCount;
                // Returns without filling; the handler's next setData call shows the new page.
                loadData();
                return;
            }
            fill(rows);
            updatePager();
        }

        /// <summary>
        /// 当前选中行的数据，没有时为 null
        /// </summary>
        public T getCurrentData<T>() where T : class
        {
            // Prefers the selected row and falls back to the current row. The Tag holds the object
            // given to setData, so asking for a different T gives null.
            DataGridViewRow row = grid.SelectedRows.Count > 0 ? grid.SelectedRows[0] : grid.CurrentRow;
            return row == null ? null : row.Tag as T;
        }

        /// <summary>
        /// 表格中显示的全部行
        /// </summary>
        public List<T> getData<T>()
        {
            // Reads the Tags, so after a local search it returns only the filtered rows, not
            // everything held in rows.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Tag).OfType<T>().ToList();
        }

        /// <summary>
        /// 订阅（true）或取消订阅（false）主窗口按键 KeyPressEvent：
        /// F5 刷新，Insert 新增，F2 编辑，Delete 删除，PageUp/PageDown 翻页，Ctrl+F 查询框
        /// </summary>
        public void setKeyPressEvent(bool on)
        {
            var ev = EventAggregator.Instance.GetEvent<KeyPressEvent>();
            // Unsubscribing first keeps repeated calls with true from stacking up subscriptions of
            // this handler.
            ev.Unsubscribe(keyHandler);
            if (on)
            {
                ev.Subscribe(keyHandler);
            }
            keyEventOn = on;
        }

        /// <summary>
        /// 显示列的标题
        /// </summary>
        public List<string> getHeaderList()
        {
            return columns.Select(kv => kv.Value.disPlayName).ToList();
        }

        /// <summary>
        /// 显示列：标题 → 列定义（name 为数据库列名）；重名标题只保留一项
        /// </summary>
        public Dictionary<string, DataSourceAttribute> getHeaderDic()
        {
            var dic = new Dictionary<string, DataSourceAttribute>();
            foreach (var kv in columns)
            {
                // Indexer assignment lets a later column with the same title replace an earlier
                // one instead of throwing.
                dic[kv.Value.disPlayName] = kv.Value;
            }
            return dic;
        }

        #region 内部

        private ExButton newButton(string text, EventHandler click)
        {
            // Labels longer than two characters get a wider button: three characters give 64
            // pixels and two give 52.
            var bt = new ExButton { Text = text, Size = new Size(text.Length > 2 ? 64 : 52, 26), Font = new Font("微软雅黑", 9F), TabStop = false };
            bt.Click += click;
            return bt;
        }

        private static void raise(Action action)
        {
            if (action != null)
            {
                action();
            }
        }

        private void layoutControlPanel()
        {
            // Add, Edit and Delete sit 57 pixels apart, which is a 52-pixel button plus a 5-pixel
            // gap. Export, Search and the search box are placed from the right edge leftwards.
            int y = (plControl.Height - 26) / 2;
            btAdd.Location = new Point(5, y);
            btEdit.Location = new Point(62, y);
            btDelete.Location = new Point(119, y);
            int x = plControl.Width - 5 - btExport.Width;
            btExport.Location = new Point(x, y);
            x -= 5 + btSearch.Width;
            btSearch.Location = new Point(x, y);
            x -= 5 + txtSearch.Width;
            txtSearch.Location = new Point(x, (plControl.Height - txtSearch.Height) / 2);
        }

        private void layoutPager()
        {
            // The total width of the five controls plus four 5-pixel gaps. The group is
            // right-aligned but never starts left of x = 5.
            int width = btFirst.Width + btPrev.Width + lbPage.Width + btNext.Width + btLast.Width + 20;
            int x = Math.Max(5, plPager.Width - width - 5);
            int y = (plPager.Height - 26) / 2;
            foreach (Control c in new Control[] { btFirst, btPrev, lbPage, btNext, btLast })
            {
                c.Location = new Point(x, y);
                x += c.Width + 5;
            }
        }

        private void updatePager()
        {
            lbPage.Text = string.Format("第 {0}/{1} 页，共 {2} 条", currentPage, pageCount, totalItems);
            // Buttons are disabled at the ends; page 1 of 3 enables only Next and Last.
            btFirst.Enabled = btPrev.Enabled = currentPage > 1;
            btNext.Enabled = btLast.Enabled = currentPage < pageCount;
        }

        private void gotoPage(int page)
        {
            // Clamps to 1..pageCount and skips the fetch when the page would not change, so Next
            // on the last page does nothing.
            page = Math.Max(1, Math.Min(page, pageCount));
            if (page != currentPage)
            {
                CurrentPage = page;
                loadData();
            }
        }

        /// <summary>
        /// 把对象填入表格，尽量保持原选中行号
        /// </summary>
        private void fill(IEnumerable<object> items)
        {
            // Remembers the current row index so a refresh keeps the selection at the same
            // position, clamped to the new last row.
            int keep = grid.CurrentRow != null ? grid.CurrentRow.Index : 0;
            grid.Rows.Clear();
            // Before init<T> there are no columns, so the grid stays empty.
            if (columns.Count == 0) return;
            var list = new List<DataGridViewRow>();
            foreach (var item in items)
            {
                var row = new DataGridViewRow();
                // Values are read from each column's property in column order. A null item gives
                // an all-empty row but is still kept as the Tag.
                row.CreateCells(grid, columns.Select(kv => item == null ? null : kv.Key.GetValue(item, null)).ToArray());
                row.Tag = item;
                list.Add(row);
            }
            grid.Rows.AddRange(list.ToArray());
            if (grid.Rows.Count > 0)
            {
                var row = grid.Rows[Math.Min(keep, grid.Rows.Count - 1)];
                // Setting CurrentCell moves the grid's current row, and Selected also highlights
                // it; getCurrentData reads the selection first.
                grid.CurrentCell = row.Cells[0];
                row.Selected = true;
            }
        }

        /// <summary>
        /// 查询：关键字为空时重新取当前页；有 SearchWhereCommand 处理者时交给它 where 条件，否则在已取的行中筛选
        /// </summary>
        private void search()
        {
            // IsEmpty makes a showing placeholder count as no keyword.
            string key = txtSearch.IsEmpty ? "" : txtSearch.Text.Trim();
            if (key.Length == 0)
            {
                CurrentPage = 1;
                // An empty keyword resets to page 1 and fetches again, which also clears a local
                // filter.
                loadData();
            }
            else if (SearchWhereCommand != null)
            {
                SearchWhereCommand(buildWhere(key));
            }
            else
            {
                // Local filter: an item matches when any displayed column's value, as text,
                // contains the keyword, ignoring case. The result is not paged, and rows keeps the
                // full list.
                fill(rows.Where(item => columns.Any(kv => Convert.ToString(kv.Key.GetValue(item, null)).IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0)));
            }
        }

        /// <summary>
        /// 关键字在任一文本列中出现：(col1 like '%key%' or col2 like '%key%' ...)
        /// </summary>
        private string buildWhere(string key)
        {
            // Single quotes are doubled so the keyword stays inside the SQL string literal; ab'c
            // becomes ab''c.
            string escaped = key.Replace("'", "''");
            var cols = columns.Where(kv => kv.Key.PropertyType == typeof(string)).ToList();
            // With no string columns, every displayed column is used.
            if (cols.Count == 0) cols = columns;
            // Example: columns named code and title with the keyword ab give (code like '%ab%' or
            // title like '%ab%').
            return "(" + string.Join(" or ", cols.Select(kv => string.Format("{0} like '%{1}%'", kv.Value.name, escaped))) + ")";
        }

        /// <summary>
        /// 导出为制表符分隔的文本：有 LoadAllDataCommand 处理者时导出全部数据，否则导出表格中的行
        /// </summary>
        private void export()
        {
            using (var dlg = new SaveFileDialog { Filter = "文本格式(制表符分隔)|*.txt", FileName = tableName })
            {
                if (dlg.ShowDialog() != DialogResult.OK) return;
                // Any failure from the handler, from reflection or from writing the file is
                // reported in a message box rather than thrown.
                try
                {
                    List<object> all;
                    if (LoadAllDataCommand != null)
                    {
                        all = new List<object>();
                        // The handler fills the list passed in, and whatever it adds is exported.
                        LoadAllDataCommand(all);
                    }
                    else
                    {
                        all = getData<object>();
                    }
                    var lines = new List<string>();
                    if (ExportWithTitle) lines.Add(tableName);
                    if (ExportWithColumnHeader) lines.Add(string.Join("\t", getHeaderList()));
                    foreach (var item in all)
                    {
                        // Tabs and line feeds inside values become spaces and carriage returns are
                        // dropped, so each item stays on one line with one field per column.
                        lines.Add(string.Join("\t", columns.Select(kv => Convert.ToString(kv.Key.GetValue(item, null)).Replace('\t', ' ').Replace("\r", "").Replace('\n', ' '))));
                    }
                    File.WriteAllLines(dlg.FileName, lines, Encoding.UTF8);
                    UserMessageBox.Info(string.Format("成功导出{0}条数据", all.Count));
                }
                catch (Exception ex)
                {
                    UserMessageBox.Error("导出失败：" + ex.Message);
                }
            }
        }

        private void onKeyPress(KeyEventArgs e)
        {
            if (IsDisposed) return;
            // The event may be published from another thread, so the handler re-posts itself to
            // the control's thread and returns.
            if (InvokeRequired)
            {
                BeginInvoke(keyHandler, e);
                return;
            }
            // Keys are ignored while the grid is hidden or disabled. They are also ignored while
            // the search box has focus, so keys such as Delete act on the text alone.
            if (!Visible || !Enabled || txtSearch.Focused) return;
            switch (e.KeyCode)
            {
                case Keys.F5: loadData(); break;
                case Keys.PageUp: gotoPage(currentPage - 1); break;
                case Keys.PageDown: gotoPage(currentPage + 1); break;
                // Ctrl+F focuses the search box only when the toolbar is shown.
                case Keys.F: if (e.Control && showControl) txtSearch.Focus(); break;
                case Keys.Insert: if (!onlyShowModel) raise(AddCommand); break;
                case Keys.F2: if (!onlyShowModel) raise(EditCommand); break;
                case Keys.Delete: if (!onlyShowModel) raise(DeleteCommand); break;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // startGetData fetches once on load unless loadData has already run.
            if (startGetData && !loaded)
            {
                loadData();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes so the aggregator no longer calls into a disposed control.
            if (disposing && keyEventOn)
            {
                setKeyPressEvent(false);
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
