/*
 * Imports a MARC text file, one record per line, into book and holdings tables. The constructor
 * reads the file with a detected encoding and shows the line count, and leaving the encoding box
 * rereads it with the chosen name. The import button first checks the holdings inputs. Inside a
 * waiting dialog it then parses every line, saves a book row for each good one, builds holdings
 * rows from the chosen tag and subfields of each saved book, and saves those last. The records
 * list, current encoding and tag map are shared by these steps, and the map must be filled before
 * checkBookStoreInfo runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DalsaVo;
using DalsaVo.IO;
using Galdalia.BLL;
using Galdalia.Marc.Model;
using Galdalia.Model;
using PeldaVan.Service;
using Elremex.UI;

namespace PeldaVan.UnionCatalogUI
{
    public partial class ImportMarc : ExModalFrom
    {
        Tb_infoBLL infoBll = new Tb_infoBLL();
        Tb_bookstore_BLL bookBll = new Tb_bookstore_BLL();
        /// <summary>
        /// One entry per line of the file, refilled by readRecords; btAdd_Click treats each entry
        /// as one MARC record.
        /// </summary>
        List<string> records = new List<string>();
        /// <summary>
        /// The encoding the current records were read with; it is kept when a newly typed name
        /// cannot be found.
        /// </summary>
        Encoding currentEncoding;
        string fileName;
        private Dictionary<string, List<string>> info905 = new Dictionary<string, List<string>>();

        public ImportMarc(string fileName)
        {
            InitializeComponent();
            this.fileName = fileName;
            //初始化编码方式
            this.currentEncoding = EncodingType.GetType(fileName);
            //读取记录并显示。
            readRecords(currentEncoding.BodyName.ToUpper());
            this.cbMarcEncoding.LostFocus += CbMarcEncoding_LostFocus;
            // The box starts on the name just read, so LostFocus rereads only when the user enters
            // a different one.
            this.cbMarcEncoding.Text = this.currentEncoding.BodyName.ToUpper();
            // The box shows each place's gcd and yields its id as SelectedValue, which becomes the
            // store of every holdings row.
            this.txtGcd.DataSource = ServiceCenter.Instance.cacheService.placeList;
            // The default batch is today's date as eight digits: year, month, day.
            this.txtBatch.Text = DateTime.Today.ToString("yyyyMMdd");
        }

        /// <summary>
        /// 重新指定了编码格式，则重新读取文件并计算总条数。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbMarcEncoding_LostFocus(object sender, EventArgs e)
        {
            // Blank text is ignored, and a name equal to the current BodyName in any case does not
            // reread the file.
            if (!string.IsNullOrWhiteSpace(this.cbMarcEncoding.Text) && !this.cbMarcEncoding.Text.Equals(this.currentEncoding.BodyName, StringComparison.InvariantCultureIgnoreCase))
            {
                readRecords(this.cbMarcEncoding.Text);
            }
        }

        /// <summary>
        /// 按指定的方式读取文件，并计算总条数。
        /// </summary>
        /// <param name="ecodingName"></param>
        private void readRecords(string ecodingName)
        {
            Encoding encoding = null;
            try
            {
                // GetEncoding throws ArgumentException for an unknown name; catching it leaves
                // encoding null so the else branch reports it.
                encoding = System.Text.Encoding.GetEncoding(ecodingName);
            }
            catch (ArgumentException)
            {
            }
            if (encoding != null)
            {
                this.currentEncoding = encoding;
                // Clearing first keeps rereads from adding up. Every line, blank ones included,
                // counts as one record in the total.
                this.records.Clear();
                this.records.AddRange(File.ReadAllLines(fileName, encoding));
                this.lbTotal.Text = this.records.Count.ToString();
            }
            else
            {
                UserMessageBox.Error("不存在的编码格式.");
                // On a bad name the records read before are kept and the box is set back to the
                // last encoding that worked, so the box always shows the encoding they were read with.
                this.cbMarcEncoding.Text = this.currentEncoding.BodyName.ToUpper();
            }
        }

        /// <summary>
        /// 退出窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void checkBookStoreInfo(List<Tb_bookstore> bookList, Tb_info info, CnMarc marc, string gcd)
        {
            // info905 is filled only when the holdings box was checked in btAdd_Click; each entry
            // holds the three-character field tag at [0] and the one-character subfield code at
            // [1]. Call numbers in another field than the barcodes come from that field's first
            // occurrence.
            List<Field> fieldList = marc.FindAll(info905["id"][0]);
            if (fieldList != null && fieldList.Count > 0)
            {
                foreach (var field in fieldList)
                {
                    List<Subfield> barids = field.FindAll(info905["id"][1]);
                    // When barcodes and call numbers share a tag, each occurrence pairs with its
                    // own call numbers.
                    Field placeField = info905["index"][0] == info905["id"][0] ? field : marc.Find(info905["index"][0]);
                    List<Subfield> places = placeField == null ? null : placeField.FindAll(info905["index"][1]);
                    if (barids == null)
                    {
                        return;
                    }
                    // One holdings row per barcode subfield. With barcodes A, B, C and call
                    // numbers X, Y, the rows get places X, Y and X; with no call numbers, place is
                    // left unset.
                    for (int i = 0; i < barids.Count; i++)
                    {
                        Tb_bookstore bookStore = new Tb_bookstore();
                        bookStore.setTb_info(info);
                        if (barids != null)
                        {
                            bookStore.barid = barids[i].data;
                        }
                        if (places != null && places.Count > 0)
                        {
                            if (i < places.Count)
                            {
                                bookStore.place = places[i].data;
                            }
                            else
                            {
                                bookStore.place = places[0].data;
                            }
                        }
                        // Every row gets the selected location id and the batch text as it reads
                        // when the rows are built.
                        bookStore.status = true;
                        bookStore.store = gcd;
                        bookStore.batch = this.txtBatch.Text;
                        bookList.Add(bookStore);
                    }
                }
            }
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // Counts lines, not valid records, so a file of unparsable lines passes here and fails
            // record by record below.
            if (records.Count == 0)
            {
                UserMessageBox.Warning("文件中未找到MARC记录");
                return;
            }
            if (cbImport905.Checked)
            {
                info905.Clear();
                // Each spec must be tag, '$', code, as in "905$s": length 5 with '$' at index 3,
                // which splits into tag "905" and code "s".
                if (txtIndex.TextLength != 5 || txtIndex.Text[3] != '$')
                {
                    UserMessageBox.Warning("索取号格式不正确！");
                    return;
                }

                if (txtItemId.TextLength != 5 || txtItemId.Text[3] != '$')
                {
                    UserMessageBox.Warning("条码编号格式不正确！");
                    return;
                }

                // The location must be chosen only when holdings are imported.
                if (txtGcd.SelectedValue == null || string.IsNullOrWhiteSpace(txtGcd.SelectedValue.ToString()))
                {
                    UserMessageBox.Warning("请先填加馆藏地！");
                    return;
                }
                info905.Add("id", new List<string>(){txtItemId.Text.Substring(0,3), txtItemId.Text.Substring(4,1)});
                info905.Add("index", new List<string>() { txtIndex.Text.Substring(0, 3), txtIndex.Text.Substring(4, 1) });
            }

            // The form stays disabled until the finishing callback re-enables it.
            this.Enabled = false;
            int errorCount = 0;
            int bookErrorCount = 0;
            // When the holdings box is unchecked, no location check runs, so an empty location
            // list makes SelectedValue null here and gcd null.
            string gcd = this.txtGcd.SelectedValue?.ToString();
            List<Tb_info> infoList = new List<Tb_info>();
            List<Tb_bookstore> bookList = new List<Tb_bookstore>();
            UserMessageBox.showWaiting(() =>
            {
                int totalNum = records.Count;
                // Progress steps by one percent. With 1000 records step is 10, so percent k is
                // shown at the (10k-9)th good record, and index stops at 100.
                int step = totalNum/100;
                int currentNum = 0; 
                int index = 0;
                foreach (string record in records)
                {
                    try
                    {
                        CnMarc marc = new CnMarc(record);
                        // A line with no fields, a blank book name or any exception counts as an
                        // error and is skipped; such lines do not advance progress.
                        if (marc.fields.Count == 0)
                        {
                            errorCount++;
                            continue;
                        }
                        Tb_info info = new Tb_info();
                        ServiceCenter.Instance.findBookService.marc2Info(marc, ref info);
                        if (string.IsNullOrWhiteSpace(info.bk_name))
                        {
                            errorCount++;
                            continue;
                        }
                        // The EAN-13 code and the pinyin initials are derived here, and the raw
                        // line is kept so holdings can be parsed from it later.
                        info.bk_ean13 = ISBNHandler.ISBN2EAN13(info.bk_isbn);
                        info.bk_py = PinYinConverter.GetFirst(info.bk_name);
                        info.marctext = record;
                        infoList.Add(info);
                        if (++currentNum > step * index && index < 100)
                        {
                            index ++;
                            UserMessageBox.showProcessMsg(string.Format("总计{1}条MARC数据...已完成{0}%", index, totalNum));
                        }
                    }
                    catch
                    {
                        errorCount++;
                    }
                }
                // Second pass: saves the books parsed above, with progress restarted over their
                // count.
                totalNum = infoList.Count;
                step = totalNum / 100;
                currentNum = 0;
                index = 0;
                foreach (Tb_info info in infoList)
                {
                    // An id of 0 is taken as a failed insert and counted in the same errorCount as
                    // parse failures. The id is stored on info before the holdings rows are built
                    // from it.
                    info.bk_id = this.infoBll.Add(info);
                    if (info.bk_id == 0)
                    {
                        errorCount++;
                    }
                    else
                    {
                        if (cbImport905.Checked)
                        {
                            // The record is parsed again from its stored text, and holdings are
                            // built only for books that were saved.
                            this.checkBookStoreInfo(bookList, info, new CnMarc(info.marctext), gcd);
                        }
                    }
                    if (++currentNum > step * index && index < 100)
                    {
                        index++;
                        UserMessageBox.showProcessMsg(string.Format("总计{1}条书籍数据...已完成{0}%", index, totalNum));
                    }
                }
                // errorCount equal to the line count means nothing was imported; otherwise the
                // form's changed flag is set.
                if (errorCount != records.Count)
                {
                    this.changed = true;
                }
                // Holdings are saved only after every book, and their failures are counted apart
                // from book errors.
                totalNum = bookList.Count;
                step = totalNum / 100;
                currentNum = 0;
                index = 0;
                foreach (var tb_bookstore in bookList)
                {
                    if (!bookBll.Add(tb_bookstore))
                    {
                        bookErrorCount++;
                    }
                    if (++currentNum > step * index && index < 100)
                    {
                        index++;
                        UserMessageBox.showProcessMsg(string.Format("总计{1}条典藏数据...已完成{0}%", index, totalNum));
                    }
                }
            }, "导入中,请等待...", () =>
            {
                if (cbImport905.Checked)
                {
                    // Success counts are derived: with 120 lines and 5 errors the message reports
                    // 115 books and 5 failures.
                    UserMessageBox.Info(this, string.Format("成功导入{0}条书籍记录,导入失败{1}条。{2}成功导入{3}条典藏记录,失败{4}条。", records.Count - errorCount, errorCount, Environment.NewLine, bookList.Count - bookErrorCount, bookErrorCount));
                }
                else
                {
                    UserMessageBox.Info(this, string.Format("成功导入{0}条书籍记录,失败{1}条", records.Count - errorCount, errorCount));
                }
                // A disabled form is not closed under Mono.
                this.Enabled = true;
                this.Close();
            });
        }
    }
}
