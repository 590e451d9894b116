/*
 * Dialog that maps each target header to a source column and builds a new table from that mapping.
 * The constructor adds one grid row per header, each with a combo list of the source column names.
 * On OK, ok reads the grid into a target-to-source map, creates one column per distinct target and
 * copies every source row through the map. It then sets desData and changed and closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Elremex.UI
{
    /// <summary>
    /// 导入数据列映射：为每个目标列选择源数据中的一列（同名列预先选中）。
    /// 确定后 desData 为每个目标列一列、逐行取自所选源列的表（未选源列的目标列为空值）；取消时为 null。
    /// </summary>
    public class ImportDataMarpping : ExModalFrom
    {
        private readonly DataTable source;
        private readonly ExDataGridView grid;

        public ImportDataMarpping(DataTable source, List<string> targetHeaders)
        {
            this.source = source;
            Text = "导入数据列映射";
            ClientSize = new Size(460, 420);

            var tip = new Label { Dock = DockStyle.Top, Height = 30, Text = "请为每个目标列选择导入文件中的数据列：", TextAlign = ContentAlignment.MiddleLeft };
            grid = new ExDataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                BackgroundColor = Color.White,
                ShowBorder = true,
                EditMode = DataGridViewEditMode.EditOnEnter,
                SelectionMode = DataGridViewSelectionMode.CellSelect,
                MultiSelect = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            grid.RowTemplate.Height = 30;
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "target", HeaderText = "目标列", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable });
            var srcColumn = new DataGridViewComboBoxColumn { Name = "source", HeaderText = "数据源列", FlatStyle = FlatStyle.Flat };
            // The empty first item lets a target stay unmapped. It is also the value used when no
            // source name matches.
            srcColumn.Items.Add("");
            var sourceNames = source.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
            srcColumn.Items.AddRange(sourceNames.ToArray());
            grid.Columns.Add(srcColumn);
            foreach (var header in targetHeaders ?? new List<string>())
            {
                // Matching trims both names and ignores case, so the target " Name " matches the
                // source "name". When several names match, the first source column wins.
                string same = sourceNames.FirstOrDefault(n => string.Equals(n.Trim(), (header ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
                grid.Rows.Add(header, same ?? "");
            }

            // The tip label is added after the grid so it docks first and takes the top, and the
            // Fill grid gets the rest.
            plMain.Padding = new Padding(10, 0, 10, 0);
            plMain.Controls.Add(grid);
            plMain.Controls.Add(tip);

            var btOk = new ExButton { Text = "确定", Size = new Size(100, 34), Location = new Point(120, 13) };
            var btCancel = new ExButtonGray { Text = "取消", Size = new Size(100, 34), Location = new Point(240, 13) };
            btOk.Click += (s, e) => ok();
            btCancel.Click += (s, e) => Close();
            plBottom.Controls.Add(btOk);
            plBottom.Controls.Add(btCancel);
        }

        /// <summary>
        /// 映射后的数据，取消时为 null
        /// </summary>
        public DataTable desData { get; private set; }

        private void ok()
        {
            // Commits a combo that is still being edited, so its latest choice is read.
            grid.EndEdit();
            var map = new Dictionary<string, string>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                string target = Convert.ToString(row.Cells[0].Value);
                string src = Convert.ToString(row.Cells[1].Value);
                // A duplicated target header keeps only the choice made in its first row.
                if (!map.ContainsKey(target))
                {
                    map.Add(target, src);
                }
            }
            // All is also true for an empty map, so a dialog with no target headers shows the
            // warning too.
            if (map.Values.All(string.IsNullOrEmpty))
            {
                UserMessageBox.Warning("请至少为一个目标列选择数据列！");
                return;
            }

            var table = new DataTable();
            foreach (var kv in map)
            {
                if (!table.Columns.Contains(kv.Key))
                {
                    // Mapped columns take the source column's type so values copy without
                    // conversion. Unmapped columns are strings and stay DBNull in every row.
                    table.Columns.Add(kv.Key, string.IsNullOrEmpty(kv.Value) ? typeof(string) : source.Columns[kv.Value].DataType);
                }
            }
            foreach (DataRow srcRow in source.Rows)
            {
                DataRow row = table.NewRow();
                foreach (var kv in map)
                {
                    if (!string.IsNullOrEmpty(kv.Value))
                    {
                        // Two targets may map the same source column, and each then gets its own
                        // copy of the value.
                        row[kv.Key] = srcRow[kv.Value];
                    }
                }
                table.Rows.Add(row);
            }
            desData = table;
            changed = true;
            Close();
        }
    }
}
