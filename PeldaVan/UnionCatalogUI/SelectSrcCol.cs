/*
 * Shows column names in a one-column grid, narrows them by substring as the user types, and closes
 * with the chosen name in selected. The constructor stores the list, and each filter pass reloads
 * the grid from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Elremex.UI;

namespace PeldaVan.UnionCatalogUI {
    public partial class SelectSrcCol:ExModalFrom {
        private List<string> columns;

        public SelectSrcCol(List<string> columns) {
            this.InitializeComponent();
            this.columns = columns;
            // The list is the caller's own object, so inserting the blank entry also changes it.
            // The blank row lets the dialog return an empty string.
            if (!columns.Contains("")) {
                this.columns.Insert(0,"");
            }
            this.loadItems(columns);
        }

        public void loadItems(IEnumerable<string> list) {
            if (list == null) return;
            // Clearing first makes each call replace the rows rather than append.
            dataGridView1.Rows.Clear();
            foreach (var item in list) {
                var row = new DataGridViewRow();
                row.CreateCells(dataGridView1);
                row.Cells[0].Value = item;
                dataGridView1.Rows.Add(row);
            }
        }

        /// <summary>
        /// Stays null if the dialog closes without a choice.
        /// </summary>
        public string selected { get; private set; }

        private void txtCondition_TextChanged(object sender,EventArgs e) {
            string condition = txtCondition.Text;
            if(!txtCondition.IsEmpty) {
                // Matching is ordinal and case-sensitive: "Na" keeps "Name" but drops "name" and
                // the blank entry.
                loadItems(columns.Where(s=>s.Contains(condition)));
            } else {
                loadItems(columns);
            }
        }

        private void btOk_Click(object sender,EventArgs e) {
            if (dataGridView1.SelectedRows.Count > 0) {
                selected = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
                this.Close();
            }
        }

        private void dataGridView1_CellDoubleClick(object sender,DataGridViewCellEventArgs e) {
            // Double-click picks a row without the OK button.
            this.selected = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
            this.Close();
        }
    }
}
