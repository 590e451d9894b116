/*
 * Lets the user change the sn_max of one Tb_sn while tp_nme is shown read-only. The result is
 * returned in currentSn, a fresh copy holding only tp_nme and sn_max, so the caller's object is
 * not modified here.
 */
using System;
using Elremex.UI;
using Galdalia.Model;

namespace PeldaVan.ConfigUI
{
    /// <summary>
    /// 修改一个分类号的种次号；保存由调用者完成(currentSn)
    /// </summary>
    public partial class ZchEdit : ExModalFrom
    {
        public ZchEdit(Tb_sn sn)
        {
            InitializeComponent();
            txtTpNme.Text = sn.tp_nme;
            txtSnMax.Text = sn.sn_max;
            currentSn = new Tb_sn { tp_nme = sn.tp_nme, sn_max = sn.sn_max };
            ActiveControl = txtSnMax;
        }

        /// <summary>
        /// 修改后的种次号(新对象，不改动表格中的行)
        /// </summary>
        public Tb_sn currentSn { get; private set; }

        private void btSave_Click(object sender, EventArgs e)
        {
            string value = txtSnMax.Text.Trim();
            if (string.IsNullOrEmpty(value))
            {
                UserMessageBox.Error("请输入种次号！");
                txtSnMax.Focus();
                return;
            }
            // changed is set only when the trimmed text differs from the original, so saving an
            // unchanged value or cancelling leaves it untouched.
            if (value != currentSn.sn_max)
            {
                currentSn.sn_max = value;
                changed = true;
            }
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
