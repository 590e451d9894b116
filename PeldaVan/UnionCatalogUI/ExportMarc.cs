/*
 * A modal dialog that turns three text boxes of the form "tag$code" into entries in a dictionary
 * the caller supplies and reads after the dialog closes. The button handler checks that each text
 * is five characters with '$' at index 3, then writes tag and subfield code under the keys "id",
 * "index" and "gcd".
 */
using System;
using Galdalia.Marc;
using Galdalia.BLL;
using Elremex.UI;
using GALDALIA.DBUtility;
using System.Windows.Forms;
using Galdalia.Model;
using PeldaVan.Service;
using System.Collections.Generic;
using PeldaVan.Model;

namespace PeldaVan.UnionCatalogUI
{
    public partial class ExportMarc : ExModalFrom
    {
        public ExportMarc(Dictionary<string, List<string>> info905)
        {
            InitializeComponent();
            this.info905 = info905;
        }

        /// <summary>
        /// 按编码读取数据
        /// </summary>
        /// <param name="ecodingName"></param>
        private void readRecords(string ecodingName)
        {

        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public Dictionary<string, List<string>> info905
        {
            get;
            private set;
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // Cleared first, so a rejected input leaves the caller an empty dictionary, while
            // closing with the cancel button leaves it untouched.
            info905.Clear();
            // For example, "905$s" passes, while "905s" or "90$5s" is rejected.
            if ((txtIndex.Text.Length != 5) || (txtIndex.Text[3] != '$'))
            {
                UserMessageBox.Warning("索取号格式不正确！");
                return;
            }
            if ((txtItemId.Text.Length != 5) || (txtItemId.Text[3] != '$'))
            {
                UserMessageBox.Warning("条码编号格式不正确！");
                return;
            }
            if ((txtGcd.Text.Length != 5) || (txtGcd.Text[3] != '$'))
            {
                UserMessageBox.Warning("馆藏地格式不正确！");
                return;
            }
            // "905$b" splits into "905" and "b".
            info905.Add("id", new List<string> { txtItemId.Text.Substring(0, 3), txtItemId.Text.Substring(4, 1) });
            info905.Add("index", new List<string> { txtIndex.Text.Substring(0, 3), txtIndex.Text.Substring(4, 1) });
            info905.Add("gcd", new List<string> { txtGcd.Text.Substring(0, 3), txtGcd.Text.Substring(4, 1) });
            this.Close();
        }
    }
}
