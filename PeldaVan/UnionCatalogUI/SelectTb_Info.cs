/*
 * Shows the Tb_info records that share an ISBN in a grid and returns the chosen one in selected.
 * selected stays null if the form closes without a choice.
 */
using System;
using System.Collections.Generic;
using Elremex.UI;
using Galdalia.Model;

namespace PeldaVan.UnionCatalogUI
{
    /// <summary>
    /// 一个ISBN对应多条书目时选择其中一条
    /// </summary>
    public partial class SelectTb_Info : ExModalFrom
    {
        private List<Tb_info> list;

        public SelectTb_Info(List<Tb_info> list)
        {
            InitializeComponent();
            this.list = list;
            // 双击行与“选定”相同
            zDataGrid1.EditCommand += select;
            // The grid's data callback ignores the page and size it is given and hands over the
            // whole list.
            zDataGrid1.getDataAction += (page, size) => zDataGrid1.setData(this.list);
            zDataGrid1.init<Tb_info>(true);
        }

        /// <summary>
        /// 选中的书目；未选择就关闭时为null
        /// </summary>
        public Tb_info selected { get; private set; }

        private void SelectTb_Info_Load(object sender, EventArgs e)
        {
            // The rows are requested once the form loads, not in the constructor.
            zDataGrid1.loadData();
        }

        private void select()
        {
            var info = zDataGrid1.getCurrentData<Tb_info>();
            // With no current row nothing happens and the form stays open.
            if (info != null)
            {
                selected = info;
                this.Close();
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            select();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
