/*
 * Shows each Pinyin reading of an author in a grid and lets the user pick one with the OK button,
 * with Enter or with a double-click. The chosen object comes back through selected, which stays
 * null if the form closes without a choice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Elremex.UI;
using PeldaVan.Model;

namespace PeldaVan.AddBookUI
{
    /// <summary>
    /// 责任者有多种读音时选择一种著者号
    /// </summary>
    public partial class SelectPinyin : ExModalFrom
    {
        public SelectPinyin(List<Pinyin> list)
        {
            InitializeComponent();
            // Each row shows total and value and keeps the Pinyin object itself in Tag, so a
            // choice is read back from the row rather than from its cell text.
            foreach (var item in list)
            {
                var row = new DataGridViewRow();
                row.CreateCells(dataGridView1, item.total, item.value);
                row.Tag = item;
                dataGridView1.Rows.Add(row);
            }
        }

        /// <summary>
        /// 选中的读音；未选择就关闭时为null
        /// </summary>
        public Pinyin selected { get; private set; }

        private void btOk_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                selected = dataGridView1.CurrentRow.Tag as Pinyin;
                this.Close();
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, so double-clicking the header chooses nothing.
            if (e.RowIndex >= 0)
            {
                selected = dataGridView1.Rows[e.RowIndex].Tag as Pinyin;
                this.Close();
            }
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking the key handled keeps the grid from acting on Enter itself, so OK reads
                // the row the user is on.
                e.Handled = true;
                btOk_Click(sender, e);
            }
        }
    }
}
