/*
 * Shows a modal dialog that adds or edits one catalog record and its CNMARC text, with one labeled
 * input per configured MARC field mapping. The constructor copies the caller's record, initFields
 * lays out the inputs, and fillFields fills each input from the record property named by the
 * mapping's DBFieldName or, when there is no such property, from the matching subfield of the
 * record's MARC. lookUp can overwrite the inputs and the working MARC with a record found by ISBN.
 * btSave_Click writes the inputs back, rebuilds the MARC on top of the existing text, then inserts
 * or updates, and exposes the saved record through currentData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DalsaVo;
using Elremex.UI;
using Galdalia.BLL;
using Galdalia.Marc;
using Galdalia.Marc.Model;
using Galdalia.Model;
using PeldaVan.Config;
using PeldaVan.Service;

namespace PeldaVan.UnionCatalogUI
{
    /// <summary>
    /// 书目编辑：新增、修改一条编目记录(tb_info)及其MARC。每个MARC字段对应一个输入框，
    /// 有数据库字段的取记录的属性，否则取记录MARC中的子字段；可按ISBN从本地库、数据服务器查询。
    /// </summary>
    public partial class UnionCatalogEdit : ExModalFrom
    {
        /// <summary>
        /// Used only when saving: Add when bk_id is 0, otherwise Update.
        /// </summary>
        private Tb_infoBLL bll = new Tb_infoBLL();
        /// <summary>
        /// 正在编辑的记录(调用者传入记录的副本)
        /// </summary>
        private Tb_info record;
        /// <summary>
        /// Mappings in the order of the configured dictionary's values; this order sets each
        /// input's grid position and tab order, and decides which input becomes the ISBN or title
        /// input.
        /// </summary>
        private List<MarcFieldMapping> mappings = new List<MarcFieldMapping>();
        /// <summary>
        /// One TextBox or ComboBox per mapping, created once in initFields; fillFields and
        /// btSave_Click index it by mapping, so every entry in mappings must have an input here.
        /// </summary>
        private Dictionary<MarcFieldMapping, Control> inputs = new Dictionary<MarcFieldMapping, Control>();
        /// <summary>
        /// First input mapped to bk_isbn or MARC 010a, or null if there is none; the search button
        /// and the Enter handler that call lookUp are only set up once this is assigned.
        /// </summary>
        private Control isbnInput;
        /// <summary>
        /// First input mapped to bk_name or 200a; saving requires it to be non-blank only when it
        /// exists.
        /// </summary>
        private Control titleInput;

        /// <summary>
        /// 保存后的记录(含bk_id)
        /// </summary>
        public Tb_info currentData { get; private set; }

        /// <summary>
        /// Opens a blank new record.
        /// </summary>
        public UnionCatalogEdit()
            : this(null, null)
        {
        }

        /// <summary>
        /// Edits a copy of the given record; the caller's object is left as it is, and the saved
        /// data comes back through currentData.
        /// </summary>
        public UnionCatalogEdit(Tb_info info)
            : this(info, null)
        {
        }

        /// <summary>
        /// Opens a new record with the ISBN already filled in, ready for a lookup.
        /// </summary>
        public UnionCatalogEdit(string isbn)
            : this(null, isbn)
        {
        }

        private UnionCatalogEdit(Tb_info info, string isbn)
        {
            // Must run first, because initFields adds controls to plMain and moves btSearch.
            InitializeComponent();
            if (info != null)
            {
                record = new Tb_info();
                // Copies every public property that can be both read and written; reference-typed
                // values are shared with the caller's object, not cloned.
                foreach (PropertyInfo p in typeof(Tb_info).GetProperties())
                {
                    if (p.CanRead && p.CanWrite)
                    {
                        p.SetValue(record, p.GetValue(info, null), null);
                    }
                }
                // The copied bk_id is kept, so saving takes the Update path for this record.
                Text = "编辑书目";
            }
            else
            {
                // A new record is saved through Add whenever bk_id is 0.
                record = new Tb_info();
                record.bk_isbn = isbn;
            }
            // Inputs must exist before fillFields indexes them.
            initFields();
            fillFields(record);
        }

        /// <summary>
        /// 每个MARC字段对应一行：标签 + 输入框，两列排列；丛编为可选已有丛编的下拉框，ISBN旁为查询按钮
        /// </summary>
        private void initFields()
        {
            mappings.AddRange(AppConfig.Instance.marcConfig.marcDic.Values);
            // Fetched at most once, and only when a mapping points at bk_seri.
            List<Tb_CongBian> seriesList = null;
            int tab = 0;
            for (int i = 0; i < mappings.Count; i++)
            {
                MarcFieldMapping m = mappings[i];
                // Two columns, 42 px per row: for example i = 5 gives x = 385 (odd index) and y =
                // 20 + 2 × 42 = 104.
                int x = i % 2 == 0 ? 15 : 385;
                int y = 20 + (i / 2) * 42;
                Label label = new Label();
                label.AutoEllipsis = true;
                label.TextAlign = ContentAlignment.MiddleRight;
                label.Location = new Point(x, y);
                label.Size = new Size(105, 28);
                label.Text = m.MappingFieldName + "：";
                plMain.Controls.Add(label);

                Control input;
                if ("bk_seri".Equals(m.DBFieldName))
                {
                    if (seriesList == null)
                    {
                        seriesList = ServiceCenter.Instance.findBookService.getCongBianList();
                    }
                    ComboBox cb = new ComboBox();
                    // DropDown style lets the user type a series name that is not in the list.
                    cb.DropDownStyle = ComboBoxStyle.DropDown;
                    foreach (Tb_CongBian s in seriesList)
                    {
                        cb.Items.Add(s.name);
                    }
                    input = cb;
                }
                else
                {
                    input = new TextBox();
                }
                input.Location = new Point(x + 110, y);
                input.Size = new Size(240, 28);
                // Tab order follows mapping order; when the search button is shown, it takes the
                // next index after the ISBN input.
                input.TabIndex = tab++;
                plMain.Controls.Add(input);
                inputs.Add(m, input);

                if (isbnInput == null && ("bk_isbn".Equals(m.DBFieldName) || m.marcField == "010a"))
                {
                    isbnInput = input;
                    if (ServiceCenter.Instance.findBookService.enable)
                    {
                        // Shrinking the input from 240 to 172 frees space for the 60-wide button
                        // at x + 290, which leaves an 8 px gap after x + 110 + 172 = x + 282.
                        input.Width = 172;
                        btSearch.Location = new Point(x + 290, y);
                        btSearch.TabIndex = tab++;
                        btSearch.Visible = true;
                        input.KeyDown += (s, e) =>
                        {
                            if (e.KeyCode == Keys.Enter)
                            {
                                // Marks the Enter as handled so it is not processed further as a
                                // key press; lookUp runs instead.
                                e.SuppressKeyPress = true;
                                lookUp();
                            }
                        };
                    }
                }
                if (titleInput == null && ("bk_name".Equals(m.DBFieldName) || m.marcField == "200a"))
                {
                    titleInput = input;
                }
            }
            // 行数多时 plMain 滚动
            int rows = Math.Min((mappings.Count + 1) / 2, 12);
            // Top and bottom panel heights plus 30 plus the row height; for example 25 mappings
            // give (25 + 1) / 2 = 13 rows, capped at 12, so the height is 44 + 60 + 30 + 504 =
            // 638.
            ClientSize = new Size(ClientSize.Width, plTop.Height + plBottom.Height + 30 + rows * 42);
            // Focus is set on Shown because the form is visible by then.
            Shown += (s, e) =>
            {
                if (isbnInput != null)
                {
                    isbnInput.Focus();
                }
            };
        }

        /// <summary>
        /// DBFieldName所指的Tb_info字符串属性；没有则为null(该字段只在MARC中)
        /// </summary>
        private static PropertyInfo boundProperty(MarcFieldMapping m)
        {
            // Returns null for a blank name, an unknown property, a non-string property or a
            // read-only one; a null result sends that mapping to the MARC instead of the record.
            if (string.IsNullOrWhiteSpace(m.DBFieldName))
            {
                return null;
            }
            PropertyInfo p = typeof(Tb_info).GetProperty(m.DBFieldName);
            if (p != null && p.PropertyType == typeof(string) && p.CanWrite)
            {
                return p;
            }
            return null;
        }

        /// <summary>
        /// 用记录填各输入框：有数据库字段的取属性，否则取记录MARC中的子字段
        /// </summary>
        private void fillFields(Tb_info info)
        {
            CnMarc marc = null;
            // With no MARC text, every mapping without a database field is filled with an empty
            // string.
            if (!string.IsNullOrWhiteSpace(info.marctext))
            {
                marc = new CnMarc(info.marctext);
            }
            foreach (MarcFieldMapping m in mappings)
            {
                string value = null;
                PropertyInfo p = boundProperty(m);
                if (p != null)
                {
                    value = p.GetValue(info, null) as string;
                }
                else if (marc != null)
                {
                    Subfield sub = marc.FindSubfield(m.FieldName, m.SubFieldName);
                    if (sub != null)
                    {
                        value = sub.data;
                    }
                }
                // Every input is overwritten, and blanked when no value is found, so a lookup
                // result also clears fields it lacks.
                inputs[m].Text = value ?? "";
            }
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            lookUp();
        }

        /// <summary>
        /// 按ISBN查询：本地编目库(getLocalBookInfo)与当前数据服务器(getServerBookInfo)；
        /// 多条时由用户选择，选中的记录填入各输入框并带来它的MARC；查无结果时提示，输入框不变
        /// </summary>
        private void lookUp()
        {
            string isbn = isbnInput.Text.Trim();
            if (string.IsNullOrWhiteSpace(isbn))
            {
                UserMessageBox.Error("请输入ISBN！");
                isbnInput.Focus();
                return;
            }
            List<Tb_info> found = new List<Tb_info>();
            // Captured before the search so the record being edited can be left out of the local
            // results.
            int editingId = record.bk_id;
            // The searches run in the first delegate, behind the waiting message; the results are
            // handled in the second.
            UserMessageBox.showWaiting(() =>
            {
                if (AppConfig.Instance.getLocalBookInfo)
                {
                    List<Tb_info> local = new List<Tb_info>();
                    ServiceCenter.Instance.findBookService.dbFindBook.findBook(isbn, local);
                    // 正在修改的记录本身不算查询结果
                    found.AddRange(local.FindAll(b => editingId == 0 || b.bk_id != editingId));
                }
                if (AppConfig.Instance.getServerBookInfo)
                {
                    // Server results are added to the same list, after the local ones.
                    ServiceCenter.Instance.findBookService.z3950.findBook(isbn, found);
                }
            }, "正在查询,请稍等...", () =>
            {
                Tb_info chosen = null;
                // A single hit is used directly; with several, the user picks one, and closing the
                // picker without a choice leaves the inputs unchanged and shows no message.
                if (found.Count == 1)
                {
                    chosen = found[0];
                }
                else if (found.Count > 1)
                {
                    SelectTb_Info select = new SelectTb_Info(found);
                    select.ModalShow();
                    chosen = select.selected;
                    if (chosen == null)
                    {
                        return;
                    }
                }
                if (chosen == null)
                {
                    UserMessageBox.Info(string.Format("未查询到ISBN为{0}的书目信息！", isbn));
                    isbnInput.Focus();
                    return;
                }
                // Only input texts and the MARC are taken from the match; record keeps its own
                // bk_id, so an edit stays an edit.
                fillFields(chosen);
                // Puts back the searched ISBN when the match had none.
                if (string.IsNullOrWhiteSpace(isbnInput.Text))
                {
                    isbnInput.Text = isbn;
                }
                // Save builds on this MARC, so subfields outside the mappings come from the match.
                if (!string.IsNullOrWhiteSpace(chosen.marctext))
                {
                    record.marctext = chosen.marctext;
                }
            });
        }

        /// <summary>
        /// 输入框写回记录，在记录原有MARC上生成MARC(映射以外的字段保留)，再新增或修改
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            // The title check runs before anything is written to the record, so a failed check
            // changes nothing.
            if (titleInput != null && string.IsNullOrWhiteSpace(titleInput.Text))
            {
                UserMessageBox.Error("请输入题名！");
                titleInput.Focus();
                return;
            }
            foreach (MarcFieldMapping m in mappings)
            {
                PropertyInfo p = boundProperty(m);
                if (p != null)
                {
                    // A blank input stores an empty string, so clearing an input clears the
                    // property.
                    p.SetValue(record, inputs[m].Text.Trim(), null);
                }
            }
            // Both derived values are worked out from the values just written, so they follow the
            // user's edits.
            record.bk_ean13 = ISBNHandler.ISBN2EAN13(record.bk_isbn);
            record.bk_py = PinYinConverter.GetFirst(record.bk_name);

            // info2Marc只写非空的有数据库字段的值；清空的字段从MARC中去掉，只在MARC中的字段在这里写入
            CnMarc marc = ServiceCenter.Instance.findBookService.info2Marc(record, true);
            foreach (MarcFieldMapping m in mappings)
            {
                string value = inputs[m].Text.Trim();
                if (!string.IsNullOrEmpty(value))
                {
                    if (boundProperty(m) == null)
                    {
                        marc.autoUpdateOrAddSubField(true, m.FieldName, m.SubFieldName, value, "");
                    }
                }
                else if (!m.FieldName.StartsWith("00"))
                {
                    // Fields whose tag starts with 00 are skipped. For any other tag, the first
                    // subfield with the mapping's id found across that tag's fields is removed,
                    // then the search stops: for example, an empty 200e with two 200 fields that
                    // both hold e removes only the first field's e.
                    foreach (Field field in marc.FindAll(m.FieldName))
                    {
                        Subfield sub = field.subList.Find(s => s.id == m.SubFieldName);
                        if (sub != null)
                        {
                            field.subList.Remove(sub);
                            break;
                        }
                    }
                }
            }
            // Runs before BuildCnmarc so the stored text reflects the cleanup.
            marc.removeInvalidFields();
            record.marctext = marc.BuildCnmarc();

            if (record.bk_id == 0)
            {
                // An entry time that is already set is kept.
                if (record.ipt_tme == null)
                {
                    record.ipt_tme = DateTime.Now;
                }
                // Add returns the new id, and 0 means failure; the dialog then stays open with
                // nothing marked changed.
                int id = bll.Add(record);
                if (id == 0)
                {
                    UserMessageBox.Error("保存失败！");
                    return;
                }
                record.bk_id = id;
                // Only newly added records are sent to the data server; updates are not sent.
                if (AppConfig.Instance.getServerBookInfo)
                {
                    ServiceCenter.Instance.findBookService.z3950.updateBook(record);
                }
            }
            else if (!bll.Update(record))
            {
                UserMessageBox.Error("保存失败！");
                return;
            }
            // Set only after a successful save, so callers can trust changed and currentData.
            changed = true;
            currentData = record;
            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
