/*
 * Adds holdings copies for a catalogued title, or edits one existing copy, in a modal WinForms
 * dialog. In add mode the ISBN box drives btGet_Click, which searches the local database or, on
 * the next press after a miss, opens cataloguing. The found title becomes currentData through
 * getAddInfo, and loadData fills the read-only fields and derives a call number. btAdd_Click then
 * saves nmCount copies through addBookService, advancing the barcode after each one, or in edit
 * mode updates the single copy. A collapsible list panel shows the title's stored copies in
 * gvData, lets the user append unsaved rows and saves all rows at once in btSaveList_Click, while
 * store, batch, current barcode and toggles persist in AppConfig.Instance between sessions.
 */
using PeldaVan.Config;
using PeldaVan.Model;
using PeldaVan.Service;
using Galdalia.Model;
using Galdalia.BLL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Elremex.UI;
using DalsaVo.Text;

namespace PeldaVan.AddBookUI
{
    /// <summary>
    /// Dialog for adding copies of a catalogued title (default constructor) or editing one existing
    /// copy (constructor taking a record). currentData is null until a title has been looked up,
    /// and most actions return early while it is null.
    /// </summary>
    public class AddBookEdit : ExModalFrom
    {
        /// <summary>
        /// The one record that the lookup, the form fields and both save paths share. getAddInfo
        /// builds it and btAdd_Click writes the form values into it before saving. After a fully
        /// successful add it is set back to null so the next ISBN starts fresh.
        /// </summary>
        Tb_bookstore currentData;
        /// <summary>
        /// Lookup step for the ISBN box: 0 searches the local database, 1 opens the cataloguing
        /// dialog. Any edit to the ISBN text resets it to 0.
        /// </summary>
        int lookupStep;
        /// <summary>
        /// Set to true the first time the list panel is hidden, and nothing in this class sets it
        /// back to false. From then on, showing the panel again adds the panel height back to the
        /// form.
        /// </summary>
        bool shorted = false;

        /// <summary>
        /// Only the record-taking constructor clears this. It decides whether btAdd_Click calls
        /// AddBook or updateBook, whether loadData generates a call number, and whether the store
        /// choice is remembered on close.
        /// </summary>
        bool isNew = true;
        /// <summary>
        /// Delete-column cell that currently shows a highlighted image. gvData_CurrentCellChanged
        /// restores its normal image when the current cell moves elsewhere.
        /// </summary>
        private DataGridViewCell lastCell;
        /// <summary>
        /// Add mode. Because lookupStep starts at 0 and currentData at null, the first Enter in the
        /// ISBN box searches the local database.
        /// </summary>
        public AddBookEdit()
        {
            InitializeComponent();
            // plMain scrolls, because refresh and cbShowList_CheckedChanged move its
            // AutoScrollPosition down to the list panel.
            plMain.VerticalScroll.Enabled = true;
            // The grid's combo columns only accept values that are in their Items, so the store
            // names and state texts must be loaded before refresh writes rows into them.
            var store = gvData.Columns["store"] as DataGridViewComboBoxColumn;
            // placeList is the same list that AddBookEdit_Load binds to txtGcd. Here only each
            // entry's gcd display text goes into the combo column, so grid cells hold names and
            // not ids.
            foreach (var item in ServiceCenter.Instance.cacheService.placeList)
            {
                store.Items.Add(item.gcd);
            }
            var state = gvData.Columns["state"] as DataGridViewComboBoxColumn;
            // refresh and addNew write stateString values into this column, and btSaveList_Click
            // turns the text back with getState. Those values have to be among these three texts
            // for the combo cells to accept them.
            state.Items.Add("正常");
            state.Items.Add("已注销");
            state.Items.Add("不外借");
        }

        /// <summary>
        /// Edit mode works on one existing copy. The ISBN, copy count and store picker are locked
        /// and the lookup button is hidden, so the title cannot be changed here.
        /// </summary>
        public AddBookEdit(Tb_bookstore currentInfo)
            : this()
        {
            // Stores the caller's record itself, not a copy. The form values that btAdd_Click
            // writes before updateBook are therefore visible through the caller's reference too.
            this.currentData = currentInfo;
            this.isNew = false;
            this.txtIsbn.ReadOnly = true;
            this.btAdd.Text = "保存(S)";
            // The copy count is only read by the add loop, so in edit mode it is disabled to make
            // clear that exactly one record is saved.
            this.nmCount.Enabled = false;
            this.txtGcd.Enabled = false;
            this.btGet.Visible = false;
        }

        private void AddBookEdit_Load(object sender, EventArgs e)
        {
            // Binding the list selects its first entry and raises SelectedIndexChanged. Nothing is
            // regenerated at this point, because currentData is still null in add mode and isNew
            // is false in edit mode.
            txtGcd.DataSource = ServiceCenter.Instance.cacheService.placeList;
            // The store remembered from the last add session is only restored when one was saved;
            // otherwise the first entry from the data source stays selected.
            if (!string.IsNullOrWhiteSpace(AppConfig.Instance.currentStore))
            {
                txtGcd.SelectedValue = AppConfig.Instance.currentStore;
            }
            // An add session resumes from the batch and the next barcode that earlier sessions
            // saved in AppConfig.
            if (isNew)
            {
                ActiveControl = txtIsbn;
                txtBatchNum.Text = AppConfig.Instance.batchNum;
                txtItemId.Text = AppConfig.Instance.currentID;
            }
            else
            {
                // In edit mode the passed record already exists, so loadData fills the title,
                // barcode, batch, state, fee and store straight from it.
                loadData();
                this.ActiveControl = this.txtItemId;
            }
            // cbAutoNextId only writes back to AppConfig in its Click handler. Setting Checked
            // here therefore restores the saved value without storing it again.
            cbAutoNextId.Checked = AppConfig.Instance.autoNextId;
            cbShowList.Checked = AppConfig.Instance.showAddList;
            // Applies the list panel's show or hide layout once, because setting Checked to its
            // current value raises no CheckedChanged event.
            cbShowList_CheckedChanged(null, null);
           
        }
        /// <summary>
        /// Builds the call number as "class/suffix" from the author codes. With several candidates
        /// the user picks one, and closing the picker without a choice falls back to the first.
        /// With none, only "class/" is written.
        /// </summary>
        private void select(List<Pinyin> candidates,string bk_class)
        {
            // Worked example: class "K825" with the single candidate value "zx" writes "K825/zx".
            // An empty or null candidate list writes "K825/".
            if (candidates != null && candidates.Count > 0)
            {
                if (candidates.Count > 1)
                {
                    // The picker is shown modally. Its selected property is read only after it
                    // closes, and it stays null when the user dismisses it without picking.
                    SelectPinyin picker = new SelectPinyin(candidates);
                    picker.ModalShow();
                    if (picker.selected != null)
                    {
                        txtIndex.Text = string.Format("{0}/{1}", bk_class, picker.selected.value);
                        return;
                    }
                    txtIndex.Text = string.Format("{0}/{1}", bk_class, candidates[0].value);
                    return;
                }
                txtIndex.Text = string.Format("{0}/{1}", bk_class, candidates[0].value);
                return;
            }
            txtIndex.Text = string.Format("{0}/", bk_class);
        }
        /// <summary>
        /// A null currentData clears the read-only title fields. Otherwise it fills them and
        /// derives the call number. It also resets lookupStep to 0, so the next Enter in the ISBN box
        /// searches again instead of opening cataloguing.
        /// </summary>
        private void loadData()
        {
            // The null branch leaves txtIsbn, txtIndex, txtItemId and the batch untouched, and it
            // does not reset lookupStep. This lets the lookupStep of 1 that btGet_Click sets on a
            // miss survive this call.
            if (currentData == null)
            {

                txtName.Text = "";
                txtAuth.Text = "";
                txtSeri.Text = "";
                txtClass.Text = "";
                txtPubName.Text = "";
                txtPubTime.Text = "";
                txtPric.Text = "";
                txtEdit.Text = "";
            }
            else
            {
                lookupStep = 0;
                // Writing a different ISBN here also raises txtIsbn_TextChanged, which resets
                // lookupStep to 0 as well.
                txtIsbn.Text = currentData.bk_isbn;
                txtName.Text = currentData.bk_name;
                txtAuth.Text = currentData.bk_auth;
                txtSeri.Text = currentData.bk_seri;
                txtClass.Text = currentData.bk_class;
                txtPubName.Text = currentData.prs_nme;
                txtPubTime.Text = currentData.pub_tme;
                txtPric.Text = currentData.bk_pric;
                txtEdit.Text = currentData.bk_edit;
                cbSuit.Checked = currentData.lb_suit;
                // A call number is only generated for a new copy whose title has no stored place.
                // An existing place, or edit mode, always shows the stored value unchanged.
                if (isNew && string.IsNullOrWhiteSpace(currentData.place))
                {
                    // The previous title's call number is cleared, so it is never kept for this one.
                    this.txtIndex.Text = "";
                    // IndexType 0 asks AuthorUtil for getPinyinNum candidates and 1 for
                    // getPinyinSP candidates. Any other value leaves txtIndex empty, and the
                    // fallback below fills it.
                    switch (AppConfig.Instance.IndexType)
                    {
                        case 0:
                            if (!string.IsNullOrWhiteSpace(currentData.bk_auth))
                            {
                               var list= AuthorUtil.Instance.getPinyinNum(currentData.bk_auth);
                               select(list, currentData.bk_class);
                            }
                            
                            break;
                        case 1:
                            if (!string.IsNullOrWhiteSpace(currentData.bk_auth))
                            {
                                var list = AuthorUtil.Instance.getPinyinSP(currentData.bk_auth);
                                select(list, currentData.bk_class);
                            }
                            break;
                        default:
                            break;
                    }
                    // Catches a blank author and any other IndexType. For example, class "I247"
                    // with no author gives "I247/".
                    if (string.IsNullOrWhiteSpace(this.txtIndex.Text))
                    {
                        this.txtIndex.Text = string.Format("{0}/", currentData.bk_class);
                    }
                    // Titles marked as a set get ":1" appended, e.g. "X/ab" becomes "X/ab:1".
                    if (currentData.lb_suit && !string.IsNullOrWhiteSpace(this.txtIndex.Text))
                    {
                        this.txtIndex.Text = string.Format("{0}:1", this.txtIndex.Text);
                    }
                }
                else
                {
                    // Edit mode, or a new copy whose title already has a stored place, shows that
                    // place as it is.
                    txtIndex.Text = currentData.place;
                }
                if (isNew)
                {
                    showInfo("查询成功。");
                }
                else
                {
                    // The remaining fields exist only on a stored copy, so they are loaded only in
                    // edit mode.
                    txtBatchNum.Text = currentData.batch;
                    // State 2 is the not-for-loan state that cbBorrow maps to. Every other stored
                    // state leaves the box unchecked.
                    cbBorrow.Checked = currentData.state == 2;
                    // A positive stored fee means a custom rental fee, so the default-fee box is
                    // cleared and the amount field is shown. Null or 0 keeps the default.
                    if (currentData.zj_mny != null && currentData.zj_mny > 0)
                    {
                        cbDefaultPay.Checked = false;
                    }
                    else
                    {
                        cbDefaultPay.Checked = true;
                    }
                    // SelectedValue matches the combo's ValueMember "id", so store holds a store
                    // id. The SelectedIndexChanged this raises leaves the place alone because
                    // isNew is false.
                    txtGcd.SelectedValue = currentData.store;
                    txtItemId.Text = currentData.barid;
                }
                // Focus moves to the barcode box, so a scanner's next read lands there and its
                // Enter triggers txtItemId_KeyUp.
                txtItemId.Focus();

                // Runs after every successful load, so the list panel always shows the copies of
                // the title now on screen.
                getBookList();
            }
        }

        /// <summary>
        /// Pressing Enter in the ISBN box runs the same two-step lookup as the button, so scanning
        /// an ISBN both searches and, after a miss, leads into cataloguing.
        /// </summary>
        private void txtIsbn_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btGet.PerformClick();
            }
        }
        /// <summary>
        /// A single status label serves every message. Red marks errors, and DodgerBlue marks
        /// everything else, including progress text.
        /// </summary>
        private void showInfo(string msg, bool error = false)
        {
            if (error)
            {
                lbInfo.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                lbInfo.ForeColor = System.Drawing.Color.DodgerBlue;
            }
            lbInfo.Text = msg;
        }
        /// <summary>
        /// The custom fee box is visible only while the default-fee box is clear, and btAdd_Click
        /// reads txtMoney only in that case.
        /// </summary>
        private void cbDefaultPay_CheckedChanged(object sender, EventArgs e)
        {
            txtMoney.Visible = !cbDefaultPay.Checked;
            if (txtMoney.Visible)
            {
                txtMoney.Focus();
            }
        }

        /// <summary>
        /// Alt plus the letter shown in a label moves focus or presses a button, for example Alt+S
        /// clicks btAdd and Alt+C clicks btCancel. F2, F3 and F4 work only while the list panel is
        /// shown.
        /// </summary>
        private void AddBookEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Alt)
            {
                switch (e.KeyCode)
                {
                    case Keys.B:
                        txtIsbn.Focus();
                        break;
                    case Keys.A:
                        txtItemId.Focus();
                        break;
                    case Keys.H:
                        break;
                    case Keys.I:
                        break;
                    case Keys.J:
                        break;
                    case Keys.K:
                        break;
                    case Keys.L:
                        break;
                    case Keys.N:
                        break;
                    case Keys.O:
                        break;
                    case Keys.P:
                        break;
                    case Keys.R:
                        break;
                    case Keys.D:
                        txtIndex.Focus();
                        break;
                    case Keys.E:
                        txtBatchNum.Focus();
                        break;
                    case Keys.G:
                        txtGcd.DroppedDown = true;
                        break;
                    case Keys.M:
                        cbDefaultPay.Checked = !cbDefaultPay.Checked;
                        break;
                    case Keys.T:
                        cbBorrow.Checked = !cbBorrow.Checked;
                        break;
                    case Keys.S:
                        btAdd.PerformClick();
                        break;
                    case Keys.C:
                        btCancel.PerformClick();
                        break;
                    case Keys.F:
                        this.nmCount.Focus();
                        // Selects the whole number text so that typing replaces it. For example, a
                        // value of 12 selects two characters.
                        this.nmCount.Select(0, this.nmCount.Value.ToString().Length);
                        break;
                    case Keys.Q:
                        // Toggling Checked from code raises no Click event, so the new value is
                        // written to AppConfig here directly.
                        AppConfig.Instance.autoNextId = this.cbAutoNextId.Checked = !this.cbAutoNextId.Checked;
                        break;
                    case Keys.Y:
                        this.cbShowList.Checked = !this.cbShowList.Checked;
                        break;
                }
            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.F2:
                        if (cbShowList.Checked)
                        {
                            btSaveList.PerformClick();
                        }
                        break;
                    case Keys.F3:
                        if (cbShowList.Checked)
                        {
                            btListAdd.PerformClick();
                        }
                        break;
                    case Keys.F4:
                        if (cbShowList.Checked)
                        {
                            btCancelList.PerformClick();
                        }
                        break;
                }
            }
        }

        private void txtItemId_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // A blank barcode is ignored silently here. A click on btAdd would show an error
                // for it instead.
                if (!string.IsNullOrWhiteSpace(txtItemId.Text))
                {
                    // Enter in the barcode box only saves once a title is loaded, so scanning a
                    // barcode before the ISBN does nothing.
                    if (currentData != null)
                    {
                        btAdd.PerformClick();
                    }
                }
            }
        }
        /// <summary>
        /// Builds the copy record for a found title. With zchInStore on, the service also receives
        /// the selected store, so the generated values can depend on it. The store is always
        /// overwritten with the current selection.
        /// </summary>
        Tb_bookstore getAddInfo(Tb_info info)
        {
            Tb_bookstore data = null;
            if (AppConfig.Instance.zchInStore)
            {
                // SelectedValue is the selected store's id, because txtGcd's ValueMember is "id".
                data = ServiceCenter.Instance.addBookService.getaAddBookInfo(info, txtGcd.SelectedValue.ToString());
            }
            else
            {
                data = ServiceCenter.Instance.addBookService.getaAddBookInfo(info);
            }
            // Whatever store the service put in the record, the copy is always filed under the
            // store picked in the form.
            data.store = txtGcd.SelectedValue.ToString();
            showInfo("查询成功。");
            return data;
        }

        /// <summary>
        /// findBook fills this list for each search. It is a field, so the same list object is
        /// reused for every lookup.
        /// </summary>
        List<Tb_info> foundTitles = new List<Tb_info>();
        /// <summary>
        /// Two-step Enter in the ISBN box. The first press searches; if nothing is found, lookupStep
        /// becomes 1 and the next press opens cataloguing with the trimmed ISBN. If several titles
        /// match, the user must pick one, and cancelling leaves currentData null.
        /// </summary>
        private void btGet_Click(object sender, EventArgs e)
        {
            // getAddInfo reads txtGcd.SelectedValue, so a lookup without any store is refused
            // before anything else runs.
            if (ServiceCenter.Instance.cacheService.placeList.Count == 0)
            {
                UserMessageBox.Error("请先增加馆藏地！");
                return;
            }
            if (!string.IsNullOrWhiteSpace(txtIsbn.Text))
            {
                
                if (this.lookupStep==0)
                {
                    // Cleared before searching, so that a miss or a cancelled picker reaches
                    // loadData with null and the title fields are emptied.
                    currentData = null;
                    showInfo("正在查询本地数据库...");
                    ServiceCenter.Instance.findBookService.dbFindBook.findBook(txtIsbn.Text, foundTitles);
                    if (foundTitles.Count == 1)
                    {
                        currentData = getAddInfo(foundTitles[0]);
                    }
                    else if (foundTitles.Count > 0)
                    {

                        UnionCatalogUI.SelectTb_Info picker = new UnionCatalogUI.SelectTb_Info(foundTitles);
                        picker.ModalShow();
                        if (picker.selected != null)
                        {
                            currentData = getAddInfo(picker.selected);
                        }
                        else
                        {
                            showInfo("请您选择其中一条。", true);

                        }
                    }
                    else
                    {
                        showInfo("查询失败，请先编目(按回车键)!", true);
                        this.lookupStep = 1;
                    }
                    // Runs on every outcome. A match fills the fields and resets lookupStep to 0,
                    // while a miss clears them and keeps lookupStep at 1.
                    loadData();
                }
                else if(this.lookupStep==1)
                {
                    // Cataloguing receives the ISBN without surrounding spaces. If the dialog
                    // reports no change, this step stays at 1 and the next press opens it again.
                    UnionCatalogUI.UnionCatalogEdit unionCatalogEdit = new UnionCatalogUI.UnionCatalogEdit(txtIsbn.Text.Trim());
                    unionCatalogEdit.ModalShow();
                    if (unionCatalogEdit.changed)
                    {
                        // A cataloguing dialog that reports a change but returns no saved id
                        // (bk_id 0) is ignored, so nothing is loaded.
                        if (unionCatalogEdit.currentData != null && unionCatalogEdit.currentData.bk_id != 0)
                        {
                            currentData = getAddInfo(unionCatalogEdit.currentData);
                            loadData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates the barcode (letters and digits only) and the store list, then copies the form
        /// into currentData. In add mode it stores nmCount copies. In edit mode it keeps the old
        /// barcode, sets the new one on currentData and passes the old one to updateBook.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            // Nothing happens without a loaded title, which also covers an Alt+S press before any
            // lookup.
            if (currentData != null)
            {
                if (string.IsNullOrWhiteSpace(txtItemId.Text))
                {
                    UserMessageBox.Error("请输入图书编码！");
                    txtItemId.Focus();
                    txtItemId.SelectAll();
                }
                else if (ServiceCenter.Instance.cacheService.placeList.Count == 0)
                {
                    UserMessageBox.Error("请先增加馆藏地！");
                }
                else if (!DalsaVo.Text.RegexPlus.checkRegularLetters(txtItemId.Text))
                {
                    UserMessageBox.Error("图书编码仅支持数字与字母！");
                    txtItemId.Focus();
                    txtItemId.SelectAll();
                }
                else
                {
                    // Only 2 or 0 is written here. Any other stored state, such as the cancelled
                    // one, becomes 0 when the not-for-loan box is clear.
                    if (cbBorrow.Checked)
                    {
                        currentData.state = 2;
                    }
                    else
                    {
                        currentData.state = 0;
                    }
                    if (isNew)
                    {
                        // In edit mode barid is set only when saving, after the old barcode has
                        // been kept for updateBook.
                        currentData.barid = txtItemId.Text;
                    }
                    // The store is read again at save time, so a store changed after the lookup is
                    // the one that gets saved.
                    currentData.store = txtGcd.SelectedValue.ToString();
                    currentData.batch = txtBatchNum.Text;
                    currentData.place = txtIndex.Text;
                    // When the default-fee box is checked, zj_mny is left as it already is in the
                    // record.
                    if (!cbDefaultPay.Checked && !string.IsNullOrWhiteSpace(txtMoney.Text))
                    {
                        currentData.zj_mny = decimal.Parse(txtMoney.Text.Trim());
                    }
                    if (isNew)
                    {
                        bool error = false;
                        // Each pass adds one copy and then advances the barcode with GetNextTagId.
                        // The next copy therefore gets the next number, and the same number is
                        // saved as the session's current ID.
                        for (int i = 0; i < nmCount.Value; i++)
                        {
                            // If a pass fails, barid is not advanced, so any remaining passes
                            // retry the same barcode. For example, with a count of 3 and "A001"
                            // rejected, all three tries use "A001".
                            string msg = ServiceCenter.Instance.addBookService.AddBook(currentData);
                            if (string.IsNullOrWhiteSpace(msg))
                            {
                                showInfo(string.Format("{0}典藏成功", currentData.barid));
                                if (!changed)
                                {
                                    changed = true;
                                }
                                // One value goes to the text box, the record and
                                // AppConfig.currentID. It is computed from the trimmed box text,
                                // which at this point equals the barcode just saved.
                                txtItemId.Text = currentData.barid = AppConfig.Instance.currentID = ServiceCenter.Instance.addBookService.GetNextTagId(txtItemId.Text.Trim());
                            }
                            else
                            {
                                showInfo(string.Format("典藏失败：{0}", msg), true);
                                error = true;
                            }
                        }
                        // The form is only cleared for the next ISBN when every copy succeeded.
                        // After a failure the title and the last barcode stay on screen so the
                        // entry can be corrected.
                        if (!error)
                        {
                            currentData = null;
                            loadData();
                            txtIsbn.Text = "";
                            txtIsbn.Focus();
                        }
                    }
                    else
                    {
                        // The record still holds the stored barcode here, because edit mode never
                        // copies txtItemId into barid before this line.
                        string oldItemId = currentData.barid;
                        currentData.barid = txtItemId.Text;
                        string msg = ServiceCenter.Instance.addBookService.updateBook(currentData, oldItemId);
                        if (string.IsNullOrWhiteSpace(msg))
                        {
                            changed = true;
                            this.Close();
                        }
                        else
                        {
                            // Restoring the old barcode means a second try still passes the
                            // original stored value as oldItemId.
                            currentData.barid = oldItemId;
                            showInfo(string.Format("修改典藏信息失败：{0}", msg), true);
                        }
                    }
                }

            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // FormClosing runs after this, and in add mode it remembers the selected store.
            this.Close();
        }

        private void txtIsbn_TextChanged(object sender, EventArgs e)
        {
            // Any change to the ISBN, typed or set from code, makes the next Enter search again
            // instead of opening cataloguing.
            lookupStep = 0;
        }

        private void cbAutoNextId_Click(object sender, EventArgs e)
        {
            // Reacts to Click only, so a Checked value set from code in Load or by Alt+Q does not
            // come through here.
            AppConfig.Instance.autoNextId = cbAutoNextId.Checked;
        }

        #region 典藏列表
        private void getBookList()
        {
            // The copy list is only queried when a title is loaded and the list panel is shown.
            // Otherwise it loads later when the box is checked.
            if (!(currentData == null||!cbShowList.Checked))
            {
                this.refresh();
            }
            
        }

        private void refreshCount()
        {
            // Counts every grid row, both stored and unsaved, for example "合计3条记录" for three rows.
            lbCount.Text = string.Format("合计{0}条记录",this.gvData.Rows.Count);
        }

        /// <summary>
        /// Holds the copies that the last refresh fetched, and is replaced on every reload.
        /// </summary>
        List<Tb_bookstore> bookList = new List<Tb_bookstore>();
        Tb_bookstore_BLL bookBll = new Tb_bookstore_BLL();
        /// <summary>
        /// Reloads every stored copy of the current title. Each row keeps its original barcode in
        /// the barcode cell's Tag, which marks it as an existing copy for btSaveList. The Delete
        /// cell is read-only with a striped background image, so stored copies cannot be removed
        /// from the grid. currentBarid restarts from the saved current ID.
        /// </summary>
        private void refresh()
        {
            this.gvData.Rows.Clear();
            // The filter selects the copies whose title row has the current bk_id.
            bookList = bookBll.GetModelList(string.Format("tb_info.bk_id='{0}'",this.currentData.bk_id));
            foreach (var item in bookList)
            {
                gvData.Rows.Add();
                var row = gvData.Rows[gvData.Rows.Count - 1];

                // Odd rows get the gray image and even rows the white one.
                // gvData_CurrentCellChanged uses the same parity when it restores a read-only
                // cell.
                if (row.Index % 2 == 1)
                {
                    row.Cells["Delete"].Value = Properties.Resources.gray;
                }
                else
                {
                    row.Cells["Delete"].Value = Properties.Resources.white;
                }
                row.Cells["barid"].Value = item.barid;
                row.Cells["barid"].Tag = item.barid;
                row.Cells["place"].Value = item.place;
                // placeDic is keyed by store id, but the cell holds the store's display name,
                // because the combo column's Items are names.
                row.Cells["store"].Value = ServiceCenter.Instance.cacheService.placeDic[item.store].gcd;
                row.Cells["state"].Value = item.stateString;

                // The barcode and call number stay editable on stored rows, so they can be changed
                // and then saved through the Tag key. Store and state cannot be edited on these
                // rows.
                row.Cells["Delete"].ReadOnly = true;
                row.Cells["store"].ReadOnly = true;
                row.Cells["state"].ReadOnly = true;
            }
            // Scrolls to the list panel only when the view is still at the top, so a position the
            // user has scrolled to is kept.
            if (plMain.AutoScrollPosition.Y == 0)
            {
                plMain.AutoScrollPosition = new Point(0, this.addPanel.Location.Y);
            }
            this.refreshCount();
            if (gvData.Rows.Count > 0)
            {
                // Making the last row's barcode cell current also raises gvData_CurrentCellChanged
                // and puts gvData_KeyUp's Enter-on-last-row check at the end of the list.
                this.gvData.CurrentCell = this.gvData.Rows[this.gvData.Rows.Count - 1].Cells[1];
            }
            currentBarid = AppConfig.Instance.currentID;
        }
        /// <summary>
        /// Appends an unsaved copy row. It has no Tag and its Delete cell stays editable, showing
        /// the delete icon, so it can be removed and will be inserted as new on save. It copies
        /// place, store and state from the form record, then advances currentBarid for the next
        /// added row.
        /// </summary>
        private void addNew(string barid)
        {
            gvData.Rows.Add();
            var row = gvData.Rows[gvData.Rows.Count - 1];
            row.Cells["Delete"].Value = Properties.Resources.删除小图标;
            row.Cells["barid"].Value = barid;
            row.Cells["place"].Value = currentData.place;
            // placeDic is looked up by the record's store id so that the cell gets the display
            // name the combo column accepts.
            row.Cells["store"].Value = ServiceCenter.Instance.cacheService.placeDic[currentData.store].gcd;
            row.Cells["state"]. Value=currentData.stateString;
            this.gvData.CurrentCell = row.Cells[1];
            refreshCount();
             // The next row added by btListAdd will use the barcode that follows this one.
             currentBarid = ServiceCenter.Instance.addBookService.GetNextTagId(barid);
        }
        /// <summary>
        /// Vertical position that centres this dialog on the main window. For example, a main
        /// window at Y 100 with height 900 and a dialog of height 750 gives 100 + (900 - 750) / 2 =
        /// 175.
        /// </summary>
        private int getHight()
        {
            // Program.Instance is the main window that this dialog centres itself on.
            return Program.Instance.Location.Y + (Program.Instance.Height - Height) / 2;
        }

        /// <summary>
        /// Hiding the list shrinks the form by the panel's height and sets shorted. Only after that
        /// does showing it grow the form back, so a form that starts with the list shown is not
        /// grown twice. Both ways re-centre the dialog.
        /// </summary>
        private void cbShowList_CheckedChanged(object sender, EventArgs e)
        {
            if (cbShowList.Checked)
            {
                addPanel.Visible = true;
                if (this.shorted)
                {
                    // Grows by exactly the height that the hide branch took off, which is 246 in
                    // the layout code.
                    Height += this.addPanel.Height;
                    Location = new Point(Location.X, getHight());
                }
                if (currentData != null)
                {
                    // With a title loaded, the view scrolls down so the list panel comes into
                    // sight.
                    plMain.AutoScrollPosition = new Point(0, this.addPanel.Location.Y);
                }
                // The list is only fetched when the grid is empty, so unsaved rows survive hiding
                // and showing the panel.
                if (gvData.Rows.Count == 0)
                {
                    getBookList();
                }
            }
            else
            {
                shorted = true;
                addPanel.Visible = false;
                // The form shrinks by the panel height, and getHight is evaluated after this, so
                // the centring uses the new height.
                Height -= addPanel.Height;
                Location = new Point(Location.X, getHight());
            }
            // Saved every time the box changes, and AddBookEdit_Load restores it in the next
            // session.
            AppConfig.Instance.showAddList = cbShowList.Checked;
        }

        /// <summary>
        /// Only Delete-column cells (column 0) are highlighted. The previously highlighted cell
        /// gets its normal image back: the stripe for read-only stored rows, the delete icon for
        /// new rows. Cells with a null value are skipped, leaving lastCell unchanged.
        /// </summary>
        private void gvData_CurrentCellChanged(object sender, EventArgs e)
        {
            if (gvData.CurrentCell == null || gvData.CurrentCell.Value == null)
            {
                return;
            }
            if (lastCell != null)
            {
                // ReadOnly tells stored rows, whose Delete cells refresh locked, apart from
                // unsaved rows added by addNew.
                if (lastCell.ReadOnly)
                {
                    if (lastCell.RowIndex % 2 == 1)
                    {
                        lastCell.Value = Properties.Resources.gray;
                    }
                    else
                    {
                        lastCell.Value = Properties.Resources.white;
                    }
                }
                else
                {
                    lastCell.Value = Properties.Resources.删除小图标;
                }
            }
            if (gvData.CurrentCell.ColumnIndex == 0)
            {
                // Stored copies get the blue image and unsaved ones the white delete icon, so the
                // current Delete cell stands out.
                this.lastCell = gvData.CurrentCell;
                if (lastCell.ReadOnly)
                {
                    lastCell.Value = Properties.Resources.blue;
                }
                else
                {
                    lastCell.Value = Properties.Resources.删除_白;
                }
            }
            else
            {
                lastCell = null;
            }
        }

        private void gvData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row (index -1) and on read-only Delete cells of stored copies
            // are ignored. Only unsaved rows are removed, and only from the grid.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0 && !gvData.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
            {
                // The row only leaves the grid, and nothing is written to the database until
                // btSaveList_Click runs.
                gvData.Rows.RemoveAt(e.RowIndex);
            }
        }
        /// <summary>
        /// Barcode that the next appended list row will use. refresh sets it from
        /// AppConfig.currentID, addNew advances it, and btSaveList_Click stores it back.
        /// </summary>
        string currentBarid;
        /// <summary>
        /// F3 and Enter on the last grid row both end up here.
        /// </summary>
        private void btListAdd_Click(object sender, EventArgs e)
        {
            // No row is added before a title is loaded or while no next barcode is known.
            if (currentData == null || string.IsNullOrWhiteSpace(this.currentBarid))
            {
                return;
            }
            this.addNew(this.currentBarid);
           
        }

        /// <summary>
        /// Enter on the last row appends another copy, so copies can be added in a row from the
        /// keyboard.
        /// </summary>
        private void gvData_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter on any other row than the last does nothing here.
            if (e.KeyCode == Keys.Return&&this.gvData.CurrentCell!=null)
            {
                if (this.gvData.CurrentCell.RowIndex == this.gvData.Rows.Count - 1)
                {
                    btListAdd.PerformClick();
                }
            }
        }
        #endregion

        /// <summary>
        /// Discards all unsaved grid edits by reloading from the database.
        /// </summary>
        private void btCancelList_Click(object sender, EventArgs e)
        {
            // Replaces every row, including unsaved ones and edited barcodes, with the stored
            // copies, and restarts currentBarid from AppConfig.
            this.refresh();
        }

        /// <summary>
        /// Splits the grid into updates and inserts. Rows with a Tag update the copy whose original
        /// barcode is the Tag, and when two rows carry the same Tag the first wins. Rows without a
        /// Tag are new copies in the current batch. Rows with a blank barcode are skipped entirely.
        /// Column positions 1 to 4 must match the designer order: barid, place, store, state.
        /// </summary>
        private void btSaveList_Click(object sender, EventArgs e)
        {
            if (currentData == null)
            {
                return;
            }
            // Keyed by the original barcode taken from the Tag, so an edited barcode still updates
            // the right stored copy.
            var updateBooks = new Dictionary<string, Tb_bookstore>();
            var newBooks = new List<Tb_bookstore>();
            // Every row is read by column position, so Delete stays at 0 and the data columns at 1
            // to 4.
            foreach (DataGridViewRow item in gvData.Rows)
            {
                var model = new Tb_bookstore();
                model.bk_id = currentData.bk_id;
                if (item.Cells[1].Value != null)
                {
                    model.barid = item.Cells[1].Value.ToString();
                }
                if (item.Cells[2].Value != null)
                {
                    model.place = item.Cells[2].Value.ToString();
                }
                if (item.Cells[3].Value != null)
                {
                    // The cell holds the store's display name, which is turned back into its id
                    // here.
                    model.store =ServiceCenter.Instance.cacheService.getStoreByName(item.Cells[3].Value.ToString());
                }
                if (item.Cells[4].Value != null)
                {
                    // getState turns the state text back into the number that Tb_bookstore stores.
                    model.state = model.getState(item.Cells[4].Value.ToString());
                }
                if (!string.IsNullOrWhiteSpace(model.barid))
                {
                    if (item.Cells[1].Tag != null)
                    {
                        if (!updateBooks.ContainsKey(item.Cells[1].Tag.ToString()))
                        {
                            updateBooks.Add(item.Cells[1].Tag.ToString(),model);
                        }
                    }
                    else
                    {
                        // Only new copies get the batch currently typed in the form. Updated
                        // copies keep the batch they already have.
                        model.batch = this.txtBatchNum.Text;
                        newBooks.Add(model);
                    }
                }
            }

            // With no usable rows, for example an empty grid or only blank barcodes, nothing is
            // sent and no message is shown.
            if (newBooks.Count > 0 || updateBooks.Count >0 )
            {
                // saveList reports success as a bool. The error text points to duplicate barcodes
                // as the cause to check.
                if (!ServiceCenter.Instance.addBookService.saveList(updateBooks,newBooks))
                {
                    UserMessageBox.Error("保存失败,请确保编号不要重复！");
                }
                else
                {
                    // After a list save in edit mode the single-copy save button is disabled,
                    // since the record it holds may no longer match what was stored.
                    if (!isNew)
                    {
                        btAdd.Enabled = false;
                    }
                    if (!this.changed)
                    {
                        this.changed = true;
                    }
                    // Saves the next free barcode from the list session as the global current ID,
                    // so the next add session continues after it.
                    AppConfig.Instance.currentID = this.currentBarid;
                    UserMessageBox.Info("更新成功");
                    // Reloading tags the newly inserted rows as stored copies and restarts
                    // currentBarid from the ID saved just above.
                    this.refresh();
                }
            }
        }



        private void AddBookEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only add sessions remember the chosen store for next time. Editing an existing copy
            // leaves the default unchanged.
            if (isNew && txtGcd.SelectedValue != null)
            {
                AppConfig.Instance.currentStore = txtGcd.SelectedValue.ToString();
            }
        }

        /// <summary>
        /// This also fires when Load binds the data source. currentData is null at that time, so
        /// nothing changes.
        /// </summary>
        private void txtGcd_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With zchInStore on, the call number for a new copy is regenerated when the store
            // changes. Edit mode keeps the stored place.
            if (AppConfig.Instance.zchInStore)
            {
                if (currentData != null)
                {
                    if (isNew)
                    {
                        // The service call is repeated for the new store, but only its place is
                        // taken over. Barcode, batch and the other fields already in the record
                        // stay as they are.
                        var newData = ServiceCenter.Instance.addBookService.getaAddBookInfo(currentData.getTb_info(), txtGcd.SelectedValue.ToString());
                        currentData.place = newData.place;
                        txtIndex.Text = currentData.place;
                    }

                }
            }
        }

        /// <summary>
        /// components owns toolTip1 and is disposed along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the dialog. The grid columns are added in the order Delete, barid, place,
        /// store, state, which gives the indices 0 to 4 that the grid handlers rely on. addPanel is
        /// docked at the bottom with height 246, the amount cbShowList_CheckedChanged adds or
        /// removes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtMoney = new Elremex.UI.ExMoneyTextBox();
            this.txtBatchNum = new System.Windows.Forms.TextBox();
            this.lbBatch = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cbBorrow = new System.Windows.Forms.CheckBox();
            this.cbDefaultPay = new System.Windows.Forms.CheckBox();
            this.txtIndex = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtItemId = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.cbSuit = new System.Windows.Forms.CheckBox();
            this.txtPric = new System.Windows.Forms.TextBox();
            this.lbPrice = new System.Windows.Forms.Label();
            this.lbPub = new System.Windows.Forms.Label();
            this.txtPubName = new System.Windows.Forms.TextBox();
            this.txtPubTime = new System.Windows.Forms.TextBox();
            this.lbPubDate = new System.Windows.Forms.Label();
            this.txtAuth = new System.Windows.Forms.TextBox();
            this.lbAuthor = new System.Windows.Forms.Label();
            this.txtSeri = new System.Windows.Forms.TextBox();
            this.lbCongBian = new System.Windows.Forms.Label();
            this.lbBanci = new System.Windows.Forms.Label();
            this.txtEdit = new System.Windows.Forms.TextBox();
            this.txtClass = new System.Windows.Forms.TextBox();
            this.lbCat = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lbTitle = new System.Windows.Forms.Label();
            this.txtIsbn = new System.Windows.Forms.TextBox();
            this.lbISBN = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtGcd = new System.Windows.Forms.ComboBox();
            this.btCancel = new Elremex.UI.ExButtonGray();
            this.btAdd = new Elremex.UI.ExButton();
            this.lbInfo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nmCount = new System.Windows.Forms.NumericUpDown();
            this.cbAutoNextId = new System.Windows.Forms.CheckBox();
            this.btGet = new Elremex.UI.ExButtonYellow();
            this.zPanel1 = new Elremex.UI.ZPanel();
            this.cbShowList = new System.Windows.Forms.CheckBox();
            this.gvData = new System.Windows.Forms.DataGridView();
            this.Delete = new System.Windows.Forms.DataGridViewImageColumn();
            this.barid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.place = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.store = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.state = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.addPanel = new Elremex.UI.ZPanel();
            this.zPanel2 = new Elremex.UI.ZPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.btCancelList = new Elremex.UI.ExImageButton();
            this.lbCount = new System.Windows.Forms.Label();
            this.btSaveList = new Elremex.UI.ExImageButton();
            this.btListAdd = new Elremex.UI.ExImageButton();
            this.lbListTitle = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.plMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmCount)).BeginInit();
            this.zPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            this.addPanel.SuspendLayout();
            this.zPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // plTop
            // 
            this.plTop.Size = new System.Drawing.Size(798, 41);
            // 
            // plMain
            // 
            this.plMain.AutoScroll = true;
            this.plMain.Controls.Add(this.addPanel);
            this.plMain.Controls.Add(this.zPanel1);
            this.plMain.Location = new System.Drawing.Point(0, 41);
            this.plMain.Size = new System.Drawing.Size(798, 709);
            // 
            // plBottom
            // 
            this.plBottom.Location = new System.Drawing.Point(0, 750);
            this.plBottom.Size = new System.Drawing.Size(798, 0);
            // 
            // txtMoney
            // 
            this.txtMoney.BackColor = System.Drawing.Color.FromArgb(57, 177, 255);
            this.txtMoney.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMoney.Location = new System.Drawing.Point(661, 350);
            this.txtMoney.Margin = new System.Windows.Forms.Padding(0);
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.Padding = new System.Windows.Forms.Padding(1);
            this.txtMoney.Size = new System.Drawing.Size(78, 25);
            this.txtMoney.TabIndex = 181;
            this.txtMoney.Visible = false;
            // 
            // txtBatchNum
            // 
            this.txtBatchNum.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBatchNum.Location = new System.Drawing.Point(571, 262);
            this.txtBatchNum.Name = "txtBatchNum";
            this.txtBatchNum.Size = new System.Drawing.Size(168, 26);
            this.txtBatchNum.TabIndex = 177;
            // 
            // lbBatch
            // 
            this.lbBatch.AutoSize = true;
            this.lbBatch.BackColor = System.Drawing.Color.Transparent;
            this.lbBatch.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBatch.Location = new System.Drawing.Point(491, 265);
            this.lbBatch.Margin = new System.Windows.Forms.Padding(0);
            this.lbBatch.Name = "lbBatch";
            this.lbBatch.Size = new System.Drawing.Size(83, 20);
            this.lbBatch.TabIndex = 178;
            this.lbBatch.Text = "批次号(E)：";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(31, 347);
            this.label18.Margin = new System.Windows.Forms.Padding(0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(85, 20);
            this.label18.TabIndex = 176;
            this.label18.Text = "馆藏地(G)：";
            // 
            // cbBorrow
            // 
            this.cbBorrow.AutoSize = true;
            this.cbBorrow.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbBorrow.Location = new System.Drawing.Point(426, 349);
            this.cbBorrow.Name = "cbBorrow";
            this.cbBorrow.Size = new System.Drawing.Size(88, 24);
            this.cbBorrow.TabIndex = 175;
            this.cbBorrow.Text = "不外借(T)";
            this.cbBorrow.UseVisualStyleBackColor = true;
            // 
            // cbDefaultPay
            // 
            this.cbDefaultPay.AutoSize = true;
            this.cbDefaultPay.Checked = true;
            this.cbDefaultPay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDefaultPay.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbDefaultPay.Location = new System.Drawing.Point(536, 349);
            this.cbDefaultPay.Name = "cbDefaultPay";
            this.cbDefaultPay.Size = new System.Drawing.Size(122, 24);
            this.cbDefaultPay.TabIndex = 174;
            this.cbDefaultPay.Text = "默认日租金(M)";
            this.cbDefaultPay.UseVisualStyleBackColor = true;
            this.cbDefaultPay.CheckedChanged += new System.EventHandler(this.cbDefaultPay_CheckedChanged);
            // 
            // txtIndex
            // 
            this.txtIndex.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIndex.Location = new System.Drawing.Point(118, 305);
            this.txtIndex.Name = "txtIndex";
            this.txtIndex.Size = new System.Drawing.Size(164, 26);
            this.txtIndex.TabIndex = 172;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(30, 308);
            this.label17.Margin = new System.Windows.Forms.Padding(0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(86, 20);
            this.label17.TabIndex = 173;
            this.label17.Text = "索取号(D)：";
            // 
            // txtItemId
            // 
            this.txtItemId.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtItemId.Location = new System.Drawing.Point(117, 265);
            this.txtItemId.Name = "txtItemId";
            this.txtItemId.Size = new System.Drawing.Size(163, 26);
            this.txtItemId.TabIndex = 170;
            this.txtItemId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtItemId_KeyUp);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(15, 265);
            this.label16.Margin = new System.Windows.Forms.Padding(0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(99, 20);
            this.label16.TabIndex = 171;
            this.label16.Text = "图书编码(A)：";
            // 
            // labelInfo
            // 
            this.labelInfo.BackColor = System.Drawing.Color.FromArgb(204, 232, 255);
            this.labelInfo.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelInfo.Location = new System.Drawing.Point(5, 224);
            this.labelInfo.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(138, 30);
            this.labelInfo.TabIndex = 169;
            this.labelInfo.Text = "典藏信息";
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbSuit
            // 
            this.cbSuit.AutoSize = true;
            this.cbSuit.Enabled = false;
            this.cbSuit.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbSuit.Location = new System.Drawing.Point(478, 77);
            this.cbSuit.Name = "cbSuit";
            this.cbSuit.Size = new System.Drawing.Size(70, 24);
            this.cbSuit.TabIndex = 167;
            this.cbSuit.Text = "套装书";
            this.cbSuit.UseVisualStyleBackColor = true;
            // 
            // txtPric
            // 
            this.txtPric.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPric.Location = new System.Drawing.Point(557, 197);
            this.txtPric.Name = "txtPric";
            this.txtPric.ReadOnly = true;
            this.txtPric.Size = new System.Drawing.Size(173, 26);
            this.txtPric.TabIndex = 165;
            // 
            // lbPrice
            // 
            this.lbPrice.AutoSize = true;
            this.lbPrice.BackColor = System.Drawing.Color.Transparent;
            this.lbPrice.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPrice.Location = new System.Drawing.Point(503, 200);
            this.lbPrice.Margin = new System.Windows.Forms.Padding(0);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(51, 20);
            this.lbPrice.TabIndex = 166;
            this.lbPrice.Text = "价格：";
            // 
            // lbPub
            // 
            this.lbPub.AutoSize = true;
            this.lbPub.BackColor = System.Drawing.Color.Transparent;
            this.lbPub.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPub.Location = new System.Drawing.Point(40, 200);
            this.lbPub.Margin = new System.Windows.Forms.Padding(0);
            this.lbPub.Name = "lbPub";
            this.lbPub.Size = new System.Drawing.Size(65, 20);
            this.lbPub.TabIndex = 164;
            this.lbPub.Text = "出版社：";
            // 
            // txtPubName
            // 
            this.txtPubName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPubName.Location = new System.Drawing.Point(111, 195);
            this.txtPubName.Name = "txtPubName";
            this.txtPubName.ReadOnly = true;
            this.txtPubName.Size = new System.Drawing.Size(316, 26);
            this.txtPubName.TabIndex = 163;
            // 
            // txtPubTime
            // 
            this.txtPubTime.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPubTime.Location = new System.Drawing.Point(557, 156);
            this.txtPubTime.Name = "txtPubTime";
            this.txtPubTime.ReadOnly = true;
            this.txtPubTime.Size = new System.Drawing.Size(173, 26);
            this.txtPubTime.TabIndex = 162;
            // 
            // lbPubDate
            // 
            this.lbPubDate.AutoSize = true;
            this.lbPubDate.BackColor = System.Drawing.Color.Transparent;
            this.lbPubDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPubDate.Location = new System.Drawing.Point(476, 159);
            this.lbPubDate.Margin = new System.Windows.Forms.Padding(0);
            this.lbPubDate.Name = "lbPubDate";
            this.lbPubDate.Size = new System.Drawing.Size(79, 20);
            this.lbPubDate.TabIndex = 161;
            this.lbPubDate.Text = "出版日期：";
            // 
            // txtAuth
            // 
            this.txtAuth.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAuth.Location = new System.Drawing.Point(111, 157);
            this.txtAuth.Name = "txtAuth";
            this.txtAuth.ReadOnly = true;
            this.txtAuth.Size = new System.Drawing.Size(316, 26);
            this.txtAuth.TabIndex = 168;
            // 
            // lbAuthor
            // 
            this.lbAuthor.AutoSize = true;
            this.lbAuthor.BackColor = System.Drawing.Color.Transparent;
            this.lbAuthor.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAuthor.Location = new System.Drawing.Point(41, 159);
            this.lbAuthor.Margin = new System.Windows.Forms.Padding(0);
            this.lbAuthor.Name = "lbAuthor";
            this.lbAuthor.Size = new System.Drawing.Size(65, 20);
            this.lbAuthor.TabIndex = 160;
            this.lbAuthor.Text = "编著者：";
            // 
            // txtSeri
            // 
            this.txtSeri.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSeri.Location = new System.Drawing.Point(557, 114);
            this.txtSeri.Name = "txtSeri";
            this.txtSeri.ReadOnly = true;
            this.txtSeri.Size = new System.Drawing.Size(173, 26);
            this.txtSeri.TabIndex = 158;
            // 
            // lbCongBian
            // 
            this.lbCongBian.AutoSize = true;
            this.lbCongBian.BackColor = System.Drawing.Color.Transparent;
            this.lbCongBian.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCongBian.Location = new System.Drawing.Point(475, 120);
            this.lbCongBian.Margin = new System.Windows.Forms.Padding(0);
            this.lbCongBian.Name = "lbCongBian";
            this.lbCongBian.Size = new System.Drawing.Size(79, 20);
            this.lbCongBian.TabIndex = 159;
            this.lbCongBian.Text = "丛编题名：";
            // 
            // lbBanci
            // 
            this.lbBanci.AutoSize = true;
            this.lbBanci.BackColor = System.Drawing.Color.Transparent;
            this.lbBanci.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBanci.Location = new System.Drawing.Point(231, 117);
            this.lbBanci.Margin = new System.Windows.Forms.Padding(0);
            this.lbBanci.Name = "lbBanci";
            this.lbBanci.Size = new System.Drawing.Size(51, 20);
            this.lbBanci.TabIndex = 157;
            this.lbBanci.Text = "版次：";
            // 
            // txtEdit
            // 
            this.txtEdit.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEdit.Location = new System.Drawing.Point(283, 114);
            this.txtEdit.Name = "txtEdit";
            this.txtEdit.ReadOnly = true;
            this.txtEdit.Size = new System.Drawing.Size(141, 26);
            this.txtEdit.TabIndex = 156;
            // 
            // txtClass
            // 
            this.txtClass.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtClass.Location = new System.Drawing.Point(111, 119);
            this.txtClass.Name = "txtClass";
            this.txtClass.ReadOnly = true;
            this.txtClass.Size = new System.Drawing.Size(117, 26);
            this.txtClass.TabIndex = 154;
            // 
            // lbCat
            // 
            this.lbCat.AutoSize = true;
            this.lbCat.BackColor = System.Drawing.Color.Transparent;
            this.lbCat.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCat.Location = new System.Drawing.Point(40, 117);
            this.lbCat.Margin = new System.Windows.Forms.Padding(0);
            this.lbCat.Name = "lbCat";
            this.lbCat.Size = new System.Drawing.Size(65, 20);
            this.lbCat.TabIndex = 155;
            this.lbCat.Text = "分类号：";
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtName.Location = new System.Drawing.Point(109, 81);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(316, 26);
            this.txtName.TabIndex = 152;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.Location = new System.Drawing.Point(39, 78);
            this.lbTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(65, 20);
            this.lbTitle.TabIndex = 153;
            this.lbTitle.Text = "正题名：";
            // 
            // txtIsbn
            // 
            this.txtIsbn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIsbn.Location = new System.Drawing.Point(111, 43);
            this.txtIsbn.Name = "txtIsbn";
            this.txtIsbn.Size = new System.Drawing.Size(316, 26);
            this.txtIsbn.TabIndex = 151;
            this.txtIsbn.TextChanged += new System.EventHandler(this.txtIsbn_TextChanged);
            this.txtIsbn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIsbn_KeyUp);
            // 
            // lbISBN
            // 
            this.lbISBN.AutoSize = true;
            this.lbISBN.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbISBN.Location = new System.Drawing.Point(31, 46);
            this.lbISBN.Name = "lbISBN";
            this.lbISBN.Size = new System.Drawing.Size(74, 20);
            this.lbISBN.TabIndex = 150;
            this.lbISBN.Text = "ISBN(B)：";
            this.lbISBN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(204, 232, 255);
            this.label1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(5, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 30);
            this.label1.TabIndex = 149;
            this.label1.Text = "图书信息";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtGcd
            // 
            this.txtGcd.DisplayMember = "gcd";
            this.txtGcd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtGcd.FormattingEnabled = true;
            this.txtGcd.Location = new System.Drawing.Point(119, 344);
            this.txtGcd.Name = "txtGcd";
            this.txtGcd.Size = new System.Drawing.Size(163, 28);
            this.txtGcd.TabIndex = 183;
            this.txtGcd.ValueMember = "id";
            this.txtGcd.SelectedIndexChanged += new System.EventHandler(this.txtGcd_SelectedIndexChanged);
            // 
            // btCancel
            // 
            this.btCancel.AutoSize = true;
            this.btCancel.BackColor = System.Drawing.Color.Silver;
            this.btCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btCancel.Command = null;
            this.btCancel.ExActiveBackColor = System.Drawing.Color.Gray;
            this.btCancel.ExActiveForeColor = System.Drawing.Color.Black;
            this.btCancel.ExBackColor = System.Drawing.Color.Silver;
            this.btCancel.ExDisableBackColor = System.Drawing.Color.Transparent;
            this.btCancel.ExForeColor = System.Drawing.Color.Black;
            this.btCancel.ExHoverBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btCancel.ExHoverForeColor = System.Drawing.Color.Black;
            this.btCancel.FlatAppearance.BorderSize = 0;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btCancel.ForeColor = System.Drawing.Color.Black;
            this.btCancel.ImageSize = new System.Drawing.Size(16, 16);
            this.btCancel.Location = new System.Drawing.Point(430, 397);
            this.btCancel.Name = "btCancel";
            this.btCancel.Selectable = true;
            this.btCancel.Size = new System.Drawing.Size(150, 42);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "取消(C)";
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btAdd
            // 
            this.btAdd.AutoSize = true;
            this.btAdd.BackColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btAdd.Command = null;
            this.btAdd.ExActiveBackColor = System.Drawing.Color.FromArgb(0, 110, 204);
            this.btAdd.ExActiveForeColor = System.Drawing.Color.White;
            this.btAdd.ExBackColor = System.Drawing.Color.FromArgb(0, 138, 255);
            this.btAdd.ExDisableBackColor = System.Drawing.Color.Gray;
            this.btAdd.ExForeColor = System.Drawing.Color.White;
            this.btAdd.ExHoverBackColor = System.Drawing.Color.FromArgb(51, 160, 255);
            this.btAdd.ExHoverForeColor = System.Drawing.Color.White;
            this.btAdd.FlatAppearance.BorderSize = 0;
            this.btAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAdd.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btAdd.ForeColor = System.Drawing.Color.White;
            this.btAdd.ImageSize = new System.Drawing.Size(16, 16);
            this.btAdd.Location = new System.Drawing.Point(235, 397);
            this.btAdd.Name = "btAdd";
            this.btAdd.Selectable = true;
            this.btAdd.Size = new System.Drawing.Size(150, 42);
            this.btAdd.TabIndex = 3;
            this.btAdd.Text = "新增(S)";
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // lbInfo
            // 
            this.lbInfo.AutoSize = true;
            this.lbInfo.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbInfo.Location = new System.Drawing.Point(558, 46);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(0, 20);
            this.lbInfo.TabIndex = 184;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(422, 311);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 20);
            this.label2.TabIndex = 186;
            this.label2.Text = "本次新增典藏本数(F)：";
            // 
            // nmCount
            // 
            this.nmCount.Location = new System.Drawing.Point(571, 306);
            this.nmCount.Maximum = new decimal(new int[] {
            6535,
            0,
            0,
            0});
            this.nmCount.Name = "nmCount";
            this.nmCount.Size = new System.Drawing.Size(168, 27);
            this.nmCount.TabIndex = 187;
            this.nmCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbAutoNextId
            // 
            this.cbAutoNextId.AutoSize = true;
            this.cbAutoNextId.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbAutoNextId.Location = new System.Drawing.Point(298, 267);
            this.cbAutoNextId.Name = "cbAutoNextId";
            this.cbAutoNextId.Size = new System.Drawing.Size(77, 24);
            this.cbAutoNextId.TabIndex = 188;
            this.cbAutoNextId.Text = "自动(Q)";
            this.cbAutoNextId.UseVisualStyleBackColor = true;
            this.cbAutoNextId.Click += new System.EventHandler(this.cbAutoNextId_Click);
            // 
            // btGet
            // 
            this.btGet.AutoSize = true;
            this.btGet.BackColor = System.Drawing.Color.FromArgb(255, 156, 26);
            this.btGet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btGet.Command = null;
            this.btGet.ExActiveBackColor = System.Drawing.Color.FromArgb(229, 140, 24);
            this.btGet.ExActiveForeColor = System.Drawing.Color.White;
            this.btGet.ExBackColor = System.Drawing.Color.FromArgb(255, 156, 26);
            this.btGet.ExDisableBackColor = System.Drawing.Color.Transparent;
            this.btGet.ExForeColor = System.Drawing.Color.White;
            this.btGet.ExHoverBackColor = System.Drawing.Color.FromArgb(255, 176, 73);
            this.btGet.ExHoverForeColor = System.Drawing.Color.White;
            this.btGet.FlatAppearance.BorderSize = 0;
            this.btGet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btGet.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btGet.ForeColor = System.Drawing.Color.White;
            this.btGet.ImageSize = new System.Drawing.Size(16, 16);
            this.btGet.Location = new System.Drawing.Point(430, 41);
            this.btGet.Name = "btGet";
            this.btGet.Selectable = true;
            this.btGet.Size = new System.Drawing.Size(120, 30);
            this.btGet.TabIndex = 189;
            this.btGet.Text = "获取";
            this.btGet.UseVisualStyleBackColor = false;
            this.btGet.Click += new System.EventHandler(this.btGet_Click);
            // 
            // zPanel1
            // 
            this.zPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.zPanel1.Controls.Add(this.btCancel);
            this.zPanel1.Controls.Add(this.cbShowList);
            this.zPanel1.Controls.Add(this.btAdd);
            this.zPanel1.Controls.Add(this.btGet);
            this.zPanel1.Controls.Add(this.cbAutoNextId);
            this.zPanel1.Controls.Add(this.nmCount);
            this.zPanel1.Controls.Add(this.label2);
            this.zPanel1.Controls.Add(this.lbInfo);
            this.zPanel1.Controls.Add(this.txtGcd);
            this.zPanel1.Controls.Add(this.txtMoney);
            this.zPanel1.Controls.Add(this.txtBatchNum);
            this.zPanel1.Controls.Add(this.lbBatch);
            this.zPanel1.Controls.Add(this.label18);
            this.zPanel1.Controls.Add(this.cbBorrow);
            this.zPanel1.Controls.Add(this.cbDefaultPay);
            this.zPanel1.Controls.Add(this.txtIndex);
            this.zPanel1.Controls.Add(this.label17);
            this.zPanel1.Controls.Add(this.txtItemId);
            this.zPanel1.Controls.Add(this.label16);
            this.zPanel1.Controls.Add(this.labelInfo);
            this.zPanel1.Controls.Add(this.cbSuit);
            this.zPanel1.Controls.Add(this.txtPric);
            this.zPanel1.Controls.Add(this.lbPrice);
            this.zPanel1.Controls.Add(this.lbPub);
            this.zPanel1.Controls.Add(this.txtPubName);
            this.zPanel1.Controls.Add(this.txtPubTime);
            this.zPanel1.Controls.Add(this.lbPubDate);
            this.zPanel1.Controls.Add(this.txtAuth);
            this.zPanel1.Controls.Add(this.lbAuthor);
            this.zPanel1.Controls.Add(this.txtSeri);
            this.zPanel1.Controls.Add(this.lbCongBian);
            this.zPanel1.Controls.Add(this.lbBanci);
            this.zPanel1.Controls.Add(this.txtEdit);
            this.zPanel1.Controls.Add(this.txtClass);
            this.zPanel1.Controls.Add(this.lbCat);
            this.zPanel1.Controls.Add(this.txtName);
            this.zPanel1.Controls.Add(this.lbTitle);
            this.zPanel1.Controls.Add(this.txtIsbn);
            this.zPanel1.Controls.Add(this.lbISBN);
            this.zPanel1.Controls.Add(this.label1);
            this.zPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zPanel1.Location = new System.Drawing.Point(0, 0);
            this.zPanel1.Name = "zPanel1";
            this.zPanel1.Size = new System.Drawing.Size(798, 709);
            this.zPanel1.TabIndex = 190;
            // 
            // cbShowList
            // 
            this.cbShowList.AutoSize = true;
            this.cbShowList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbShowList.Location = new System.Drawing.Point(658, 407);
            this.cbShowList.Name = "cbShowList";
            this.cbShowList.Size = new System.Drawing.Size(130, 24);
            this.cbShowList.TabIndex = 190;
            this.cbShowList.Text = "显示典藏列表(Y)";
            this.cbShowList.UseVisualStyleBackColor = true;
            this.cbShowList.CheckedChanged += new System.EventHandler(this.cbShowList_CheckedChanged);
            // 
            // gvData
            // 
            this.gvData.AllowUserToAddRows = false;
            this.gvData.AllowUserToDeleteRows = false;
            this.gvData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(251, 251, 251);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(41, 162, 255);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.gvData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvData.BackgroundColor = System.Drawing.Color.White;
            this.gvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gvData.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gvData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 11F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvData.ColumnHeadersHeight = 40;
            this.gvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Delete,
            this.barid,
            this.place,
            this.store,
            this.state});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 11F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(41, 162, 255);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvData.DefaultCellStyle = dataGridViewCellStyle3;
            this.gvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvData.EnableHeadersVisualStyles = false;
            this.gvData.Location = new System.Drawing.Point(10, 45);
            this.gvData.Margin = new System.Windows.Forms.Padding(0);
            this.gvData.MultiSelect = false;
            this.gvData.Name = "gvData";
            this.gvData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gvData.RowHeadersVisible = false;
            this.gvData.RowTemplate.Height = 30;
            this.gvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gvData.Size = new System.Drawing.Size(778, 201);
            this.gvData.TabIndex = 17;
            this.gvData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvData_CellClick);
            this.gvData.CurrentCellChanged += new System.EventHandler(this.gvData_CurrentCellChanged);
            this.gvData.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gvData_KeyUp);
            // 
            // Delete
            // 
            this.Delete.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Delete.DataPropertyName = "Delete";
            this.Delete.HeaderText = "";
            this.Delete.MinimumWidth = 50;
            this.Delete.Name = "Delete";
            this.Delete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Delete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Delete.ToolTipText = "删除记录";
            this.Delete.Width = 50;
            // 
            // barid
            // 
            this.barid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.barid.DataPropertyName = "barid";
            this.barid.HeaderText = "条码号";
            this.barid.Name = "barid";
            this.barid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // place
            // 
            this.place.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.place.DataPropertyName = "place";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.place.DefaultCellStyle = dataGridViewCellStyle4;
            this.place.HeaderText = "索取号";
            this.place.MinimumWidth = 100;
            this.place.Name = "place";
            this.place.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // store
            // 
            this.store.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.store.DataPropertyName = "store";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.store.DefaultCellStyle = dataGridViewCellStyle5;
            this.store.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.store.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.store.HeaderText = "馆藏地";
            this.store.Name = "store";
            this.store.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // state
            // 
            this.state.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.state.DataPropertyName = "state";
            this.state.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.state.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.state.HeaderText = "状态";
            this.state.MinimumWidth = 70;
            this.state.Name = "state";
            this.state.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // addPanel
            // 
            this.addPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.addPanel.Controls.Add(this.gvData);
            this.addPanel.Controls.Add(this.zPanel2);
            this.addPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.addPanel.Location = new System.Drawing.Point(0, 463);
            this.addPanel.Name = "addPanel";
            this.addPanel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.addPanel.Size = new System.Drawing.Size(798, 246);
            this.addPanel.TabIndex = 191;
            // 
            // zPanel2
            // 
            this.zPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.zPanel2.Controls.Add(this.label3);
            this.zPanel2.Controls.Add(this.btCancelList);
            this.zPanel2.Controls.Add(this.lbCount);
            this.zPanel2.Controls.Add(this.btSaveList);
            this.zPanel2.Controls.Add(this.btListAdd);
            this.zPanel2.Controls.Add(this.lbListTitle);
            this.zPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.zPanel2.Location = new System.Drawing.Point(10, 0);
            this.zPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.zPanel2.Name = "zPanel2";
            this.zPanel2.Size = new System.Drawing.Size(778, 45);
            this.zPanel2.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.LightGray;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(778, 1);
            this.label3.TabIndex = 189;
            this.label3.Text = "label3";
            // 
            // btCancelList
            // 
            this.btCancelList.BackgroundImage = Properties.Resources.撤销_正常;
            this.btCancelList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btCancelList.Command = null;
            this.btCancelList.ExActiveBackgroundImage = Properties.Resources.撤销_激活;
            this.btCancelList.ExBackgroundImage = Properties.Resources.撤销_正常;
            this.btCancelList.ExHoverBackgroundImage = Properties.Resources.撤销_悬浮;
            this.btCancelList.FlatAppearance.BorderSize = 0;
            this.btCancelList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCancelList.Location = new System.Drawing.Point(450, 16);
            this.btCancelList.Margin = new System.Windows.Forms.Padding(5);
            this.btCancelList.Name = "btCancelList";
            this.btCancelList.Selectable = true;
            this.btCancelList.Size = new System.Drawing.Size(25, 25);
            this.btCancelList.TabIndex = 188;
            this.toolTip1.SetToolTip(this.btCancelList, "撤销修改，恢复到最后一次保存(F4)");
            this.btCancelList.UseVisualStyleBackColor = true;
            this.btCancelList.Click += new System.EventHandler(this.btCancelList_Click);
            // 
            // lbCount
            // 
            this.lbCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCount.AutoSize = true;
            this.lbCount.BackColor = System.Drawing.Color.Transparent;
            this.lbCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCount.Location = new System.Drawing.Point(676, 18);
            this.lbCount.Margin = new System.Windows.Forms.Padding(0);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(87, 20);
            this.lbCount.TabIndex = 187;
            this.lbCount.Text = "合计0条记录";
            // 
            // btSaveList
            // 
            this.btSaveList.BackgroundImage = Properties.Resources.保存_正常;
            this.btSaveList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btSaveList.Command = null;
            this.btSaveList.ExActiveBackgroundImage = Properties.Resources.保存_激活;
            this.btSaveList.ExBackgroundImage = Properties.Resources.保存_正常;
            this.btSaveList.ExHoverBackgroundImage = Properties.Resources.保存_悬浮;
            this.btSaveList.FlatAppearance.BorderSize = 0;
            this.btSaveList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSaveList.Location = new System.Drawing.Point(389, 16);
            this.btSaveList.Margin = new System.Windows.Forms.Padding(0);
            this.btSaveList.Name = "btSaveList";
            this.btSaveList.Selectable = true;
            this.btSaveList.Size = new System.Drawing.Size(25, 25);
            this.btSaveList.TabIndex = 172;
            this.toolTip1.SetToolTip(this.btSaveList, "保存典藏列表(F2)");
            this.btSaveList.UseVisualStyleBackColor = true;
            this.btSaveList.Click += new System.EventHandler(this.btSaveList_Click);
            // 
            // btListAdd
            // 
            this.btListAdd.BackgroundImage = Properties.Resources.新增;
            this.btListAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btListAdd.Command = null;
            this.btListAdd.ExActiveBackgroundImage = Properties.Resources.新增_激活;
            this.btListAdd.ExBackgroundImage = Properties.Resources.新增;
            this.btListAdd.ExHoverBackgroundImage = Properties.Resources.新增_悬浮;
            this.btListAdd.FlatAppearance.BorderSize = 0;
            this.btListAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btListAdd.Location = new System.Drawing.Point(326, 16);
            this.btListAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btListAdd.Name = "btListAdd";
            this.btListAdd.Selectable = true;
            this.btListAdd.Size = new System.Drawing.Size(25, 25);
            this.btListAdd.TabIndex = 171;
            this.toolTip1.SetToolTip(this.btListAdd, "增加副本(F3)");
            this.btListAdd.UseVisualStyleBackColor = true;
            this.btListAdd.Click += new System.EventHandler(this.btListAdd_Click);
            // 
            // lbListTitle
            // 
            this.lbListTitle.AutoSize = true;
            this.lbListTitle.BackColor = System.Drawing.Color.FromArgb(204, 232, 255);
            this.lbListTitle.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbListTitle.Location = new System.Drawing.Point(-1, 8);
            this.lbListTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lbListTitle.Name = "lbListTitle";
            this.lbListTitle.Padding = new System.Windows.Forms.Padding(40, 5, 40, 5);
            this.lbListTitle.Size = new System.Drawing.Size(149, 30);
            this.lbListTitle.TabIndex = 170;
            this.lbListTitle.Text = "典藏列表";
            this.lbListTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AddBookEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(798, 750);
            this.Name = "AddBookEdit";
            this.Text = "编辑典藏信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddBookEdit_FormClosing);
            this.Load += new System.EventHandler(this.AddBookEdit_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AddBookEdit_KeyUp);
            this.plMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nmCount)).EndInit();
            this.zPanel1.ResumeLayout(false);
            this.zPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            this.addPanel.ResumeLayout(false);
            this.zPanel2.ResumeLayout(false);
            this.zPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container for components that need disposal, here the tooltip of the list buttons.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Elremex.UI.ExMoneyTextBox txtMoney;
        private System.Windows.Forms.TextBox txtBatchNum;
        private System.Windows.Forms.Label lbBatch;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox cbBorrow;
        private System.Windows.Forms.CheckBox cbDefaultPay;
        private System.Windows.Forms.TextBox txtIndex;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtItemId;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.CheckBox cbSuit;
        private System.Windows.Forms.TextBox txtPric;
        private System.Windows.Forms.Label lbPrice;
        private System.Windows.Forms.Label lbPub;
        private System.Windows.Forms.TextBox txtPubName;
        private System.Windows.Forms.TextBox txtPubTime;
        private System.Windows.Forms.Label lbPubDate;
        private System.Windows.Forms.TextBox txtAuth;
        private System.Windows.Forms.Label lbAuthor;
        private System.Windows.Forms.TextBox txtSeri;
        private System.Windows.Forms.Label lbCongBian;
        private System.Windows.Forms.Label lbBanci;
        private System.Windows.Forms.TextBox txtEdit;
        private System.Windows.Forms.TextBox txtClass;
        private System.Windows.Forms.Label lbCat;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.TextBox txtIsbn;
        private System.Windows.Forms.Label lbISBN;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Store picker bound to placeList, with gcd shown and id used as SelectedValue.
        /// </summary>
        private System.Windows.Forms.ComboBox txtGcd;
        private Elremex.UI.ExButtonGray btCancel;
        private Elremex.UI.ExButton btAdd;
        private System.Windows.Forms.Label lbInfo;
        /// <summary>
        /// Number of copies that one add saves, starting at 1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nmCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbAutoNextId;
        private Elremex.UI.ExButtonYellow btGet;
        private Elremex.UI.ZPanel zPanel1;
        private System.Windows.Forms.DataGridView gvData;
        private Elremex.UI.ZPanel addPanel;
        private Elremex.UI.ZPanel zPanel2;
        private System.Windows.Forms.Label lbListTitle;
        private System.Windows.Forms.CheckBox cbShowList;
        private Elremex.UI.ExImageButton btListAdd;
        /// <summary>
        /// Column 0. Its images act as row stripes or as delete buttons, depending on whether the
        /// row is read-only.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn Delete;
        private System.Windows.Forms.DataGridViewTextBoxColumn barid;
        private System.Windows.Forms.DataGridViewTextBoxColumn place;
        /// <summary>
        /// Holds store display names, which btSaveList_Click maps back to ids with getStoreByName.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn store;
        private System.Windows.Forms.DataGridViewComboBoxColumn state;
        private Elremex.UI.ExImageButton btSaveList;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lbCount;
        private Elremex.UI.ExImageButton btCancelList;
        private System.Windows.Forms.Label label3;
    }
}
