/*
 * Drives Elremex.UI controls in real WinForms windows. OnUiThread runs each test body on its own
 * STA thread and rethrows its failure on the test thread; Find walks a control tree, Click presses
 * a button by caption, and WaitFor polls a condition. The tests check that ZDataGrid builds
 * columns from DataSource attributes and pages through getDataAction. They check that
 * UserMessageBox.showWaiting runs work on another thread while showing ProcessEvent messages and
 * still runs its done callback. They check that ImportDataMarpping maps chosen source columns onto
 * target headers, or yields nothing on cancel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DalsaVo.Attributes;
using DalsaVo.Events;
using Elremex.UI;
using Elremex.UI.Event;
using Xunit;

namespace PeldaVan.Tests
{
    /// <summary>The UI library Elremex.UI, driven through real forms on an STA thread (needs a display: xvfb-run).</summary>
    public class ElremexUITests
    {
        /// <summary>
        /// The attributes decide the grid's columns. The test expects visible headers 编号, 名称, 备注:
        /// indexed properties first by index, then the unindexed one. show = false hides secret,
        /// and other, with no attribute, is not among them.
        /// </summary>
        public class Book
        {
            [DataSource(disPlayName = "备注")]
            public string note { get; set; }
            [DataSource(disPlayName = "名称", index = 2)]
            public string title { get; set; }
            [DataSource(disPlayName = "隐藏", show = false)]
            public string secret { get; set; }
            [DataSource(disPlayName = "编号", index = 1, IsKey = true)]
            public int id { get; set; }
            public string other { get; set; }
        }

        /// <summary>Runs body on a new STA thread and rethrows what it throws.</summary>
        static void OnUiThread(Action body)
        {
            Exception error = null;
            // The exception is caught and stored because an unhandled exception on a plain thread
            // ends the process; IsBackground stops a hung thread from keeping the process alive
            // once Join gives up after 60 seconds.
            var thread = new Thread(() => { try { body(); } catch (Exception ex) { error = ex; } }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the UI thread did not finish");
            // ExceptionDispatchInfo rethrows with the original stack trace, so an Assert failing
            // inside the body reports where it failed.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Depth-first search yielding matches at every level, including controls nested inside
        /// other matches; the root itself is not tested.
        /// </summary>
        static IEnumerable<T> Find<T>(Control root) where T : Control =>
            root.Controls.Cast<Control>().SelectMany(c => (c is T t ? new[] { t } : new T[0]).Concat(Find<T>(c)));

        static void Click(Control root, string text)
        {
            var button = Find<Button>(root).Single(b => b.Text == text);
            // Checking Visible and Enabled first makes a click the form would not allow fail the
            // test instead of passing silently.
            Assert.True(button.Visible && button.Enabled, text);
            button.PerformClick();
        }

        static bool WaitFor(Func<bool> condition)
        {
            // Polls every 20 ms for up to 10 seconds and returns false on timeout rather than
            // throwing, leaving the caller to decide what that means.
            for (var end = DateTime.Now.AddSeconds(10); DateTime.Now < end; Thread.Sleep(20))
                if (condition()) return true;
            return false;
        }

        [Fact]
        public void ZDataGridShowsPagesAndRaisesCommands()
        {
            OnUiThread(() =>
            {
                var books = Enumerable.Range(1, 5).Select(i => new Book { id = i, title = "书" + i, note = "n" + i }).ToList();
                using (var form = new Form { Width = 800, Height = 500 })
                {
                    var grid = new ZDataGrid { Dock = DockStyle.Fill, ItemsCountPerPage = 2, tableName = "测试列表" };
                    form.Controls.Add(grid);
                    var calls = new List<(int, int)>();
                    var commands = new List<string>();
                    // The grid asks by 1-based page and page size, and the handler answers with
                    // that slice plus the total count; page 2 of size 2 skips (2 - 1) * 2 = 2
                    // books and takes 书3 and 书4.
                    grid.getDataAction += (page, size) =>
                    {
                        calls.Add((page, size));
                        grid.setData(books.Skip((page - 1) * size).Take(size).ToList(), books.Count);
                    };
                    grid.AddCommand += () => commands.Add("add");
                    grid.EditCommand += () => commands.Add("edit");
                    grid.DeleteCommand += () => commands.Add("delete");
                    grid.init<Book>();
                    form.Show();
                    // Showing the form and pumping messages lets the grid create handles and lay
                    // out before loadData asks for page 1.
                    Application.DoEvents();

                    grid.loadData();
                    var view = Find<DataGridView>(grid).Single();
                    Func<object[]> titles = () => view.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["title"].Value).ToArray();
                    Assert.Equal(new[] { (1, 2) }, calls);
                    Assert.Equal(new[] { "编号", "名称", "备注" }, view.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                    Assert.Equal(new[] { "编号", "名称", "备注" }, grid.getHeaderList());
                    Assert.Equal("id", grid.getHeaderDic()["编号"].name);
                    Assert.Equal(new object[] { "书1", "书2" }, titles());

                    Click(grid, "下一页");
                    Assert.Equal((2, 2), calls.Last());
                    Assert.Equal(new object[] { "书3", "书4" }, titles());
                    // With 5 books at 2 per page the last page is ceil(5 / 2) = 3, holding only
                    // 书5.
                    Click(grid, "末页");
                    Assert.Equal((3, 2), calls.Last());
                    Assert.Equal(new object[] { "书5" }, titles());
                    Click(grid, "首页");

                    // Assert.Same checks that getCurrentData returns the very Book object of the
                    // current row; getData gives the page shown, books 1 and 2 after 首页.
                    view.CurrentCell = view.Rows[1].Cells[0];
                    Assert.Same(books[1], grid.getCurrentData<Book>());
                    Assert.Equal(books.Take(2), grid.getData<Book>());

                    // The command events carry no arguments; the list proves each click raised
                    // only its own event, once and in order.
                    Click(grid, "新增");
                    Click(grid, "编辑");
                    Click(grid, "删除");
                    Assert.Equal(new[] { "add", "edit", "delete" }, commands);
                }
            });
        }

        [Fact]
        public void WaitingDialogRunsWorkOffTheUiThreadAndAlwaysRunsDone()
        {
            OnUiThread(() =>
            {
                // workThread starts equal to the UI thread id, so if the work never runs the
                // NotEqual check fails.
                int uiThread = Thread.CurrentThread.ManagedThreadId, workThread = uiThread, doneThread = 0;
                bool shown = false;
                using (var anchor = new Control())
                {
                    // Reading Handle creates the anchor's window on the UI thread, which Invoke
                    // needs so the work thread can query open forms there.
                    var handle = anchor.Handle;
                    Func<bool> messageShown = () => (bool)anchor.Invoke(new Func<bool>(() =>
                        Application.OpenForms.Cast<Form>().Any(f => Find<Label>(f).Any(l => l.Text == "正在写入文件..."))));
                    UserMessageBox.showWaiting(() =>
                    {
                        workThread = Thread.CurrentThread.ManagedThreadId;
                        EventAggregator.Instance.GetEvent<ProcessEvent>().Publish("正在写入文件...");
                        // The work thread blocks until the published text shows in a label of some
                        // open form, which needs the dialog to keep pumping messages meanwhile;
                        // then it throws to exercise the failure path.
                        shown = WaitFor(messageShown);
                        throw new InvalidOperationException("work failed");
                    }, "导出中,请耐心等待...", () => doneThread = Thread.CurrentThread.ManagedThreadId);
                }
                // By now the work ran off the UI thread, the message appeared, done ran on the UI
                // thread although the work threw, and no form is left open.
                Assert.NotEqual(uiThread, workThread);
                Assert.True(shown, "the ProcessEvent message was not shown");
                Assert.Equal(uiThread, doneThread);
                Assert.Empty(Application.OpenForms.Cast<Form>());
            });
        }

        [Fact]
        public void ImportDataMarppingMapsTargetHeadersToChosenSourceColumns()
        {
            OnUiThread(() =>
            {
                var source = new DataTable();
                foreach (var name in new[] { "A", "B", "C" }) source.Columns.Add(name);
                source.Rows.Add("a1", "b1", "c1");
                source.Rows.Add("a2", "b2", "c2");
                var headers = new List<string> { "分类号", "种次号" };
                Exception error = null;

                var dialog = new ImportDataMarpping(source, headers);
                // ModalShow blocks, so the rows are filled from the Shown handler running inside
                // it; row 0 belongs to 分类号 and row 1 to 种次号, and the second cell names the chosen
                // source column.
                dialog.Shown += (s, e) =>
                {
                    try
                    {
                        var view = Find<DataGridView>(dialog).Single();
                        view.Rows[0].Cells[1].Value = "C";
                        view.Rows[1].Cells[1].Value = "A";
                        Click(dialog, "确定");
                    }
                    catch (Exception ex) { error = ex; dialog.Close(); }
                };
                dialog.ModalShow();
                if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
                DataTable result = dialog.desData;
                Assert.NotNull(result);
                // desData has one column per target header in header order, filled row by row from
                // the chosen column: 分类号 takes C's c1 and c2, 种次号 takes A's a1 and a2.
                Assert.Equal(headers, result.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Equal(new object[] { "c1", "c2" }, result.Rows.Cast<DataRow>().Select(r => r["分类号"]));
                Assert.Equal(new object[] { "a1", "a2" }, result.Rows.Cast<DataRow>().Select(r => r["种次号"]));
                dialog.Dispose();

                var cancelled = new ImportDataMarpping(source, headers);
                cancelled.Shown += (s, e) => Click(cancelled, "取消");
                cancelled.ModalShow();
                // Cancelling leaves desData null.
                Assert.Null(cancelled.desData);
                cancelled.Dispose();
            });
        }
    }
}
