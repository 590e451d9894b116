/*
 * Validates a column mapping from an old library database and copies its catalog and holdings rows
 * into tb_info and tb_bookstore. initTabel, TransTarget's only public method, reads the two
 * mapping grids into TransCell lists, loads both source tables, runs four checks in a fixed order
 * and then generateInsertCommands. The checks build shared state: target groups source rows into
 * one TransColumn per distinct catalog key, and indexValues collects unique-column values for
 * comparison with rows already in the destination. Each step reports failure by returning a
 * non-empty message; an empty string means success.
 */
using GALDALIA.DBUtility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Elremex.UI;

namespace PeldaVan.UnionCatalogUI
{
    /// <summary>
    /// One destination catalog record, built from the first source row of its key group, together
    /// with the source rows that will become its holdings records.
    /// </summary>
    public class TransColumn 
    {
        /// <summary>
        /// 原结构的字段名转换为实际数据库中的字段名，如：WLQM->title
        /// </summary>
        public Dictionary<string, string> cells { get; set; }
        /// <summary>
        /// 编目映射主键的值拼接成的比较值，用来判断原数据中哪些记录属于同一本书
        /// </summary>
        public string compareValues { get; set; }
        /// <summary>
        /// 主键与编目相同主键的书本集合
        /// </summary>
        public List<DataRow> books { get; set; }
        /// <summary>
        /// 该编目记录插入数据库后返回的主键，用来做典藏信息的外键
        /// </summary>
        public string flagValue { get; set; }
    }
    /// <summary>
    /// 转换对应关系，可能是编目表的关系也可能是典藏表的关系
    /// </summary>
    public class TransCell {
        /// <summary>
        /// 原结构中的字段名，如：WLQM
        /// </summary>
        public string srcId;
        /// <summary>
        /// 实际数据库中的字段名，如：title
        /// </summary>
        public string desId;
        /// <summary>
        /// 唯一值
        /// </summary>
        public bool index;
        /// <summary>
        /// 是否不可为空
        /// </summary>
        public bool notNull;
        /// <summary>
        /// 原数据的主键判断条件，如：TSM
        /// </summary>
        public bool srcIndex;
        /// <summary>
        /// Mappings with isFlag set are still read and checked, but they are not written to the
        /// tb_info cells.
        /// </summary>
        public bool isFlag;
        /// <summary>
        /// Returns the first rule this mapping breaks, or an empty string: a unique or key mapping
        /// needs a source column.
        /// </summary>
        public string checkError() {
            if (index && string.IsNullOrWhiteSpace(srcId))
            {
                return string.Format("{0}对应映射值是唯一值，映射列名不可为空", desId);
            }
            if(srcIndex && string.IsNullOrWhiteSpace(srcId))
            {
                return string.Format("{0}对应映射值是映射主键，映射列名不可为空", desId);
            }
            return string.Empty;
        }
    }
    public class TransTarget
    {
        /// <summary>
        /// Destination name of the holdings mapping row that links a holdings record to its catalog
        /// record. That row is matched against catalog keys and is left out of the tb_bookstore
        /// column list.
        /// </summary>
        public static string boodId = "编目主键";
        /// <summary>
        /// True when catalog and holdings rows come from the same source table, so that each
        /// catalog row is also one holdings row.
        /// </summary>
        private bool oneTabel;
        /// <summary>
        /// Source column of the last catalog mapping marked as a key. checkBookData requires the
        /// holdings link row to read this same column.
        /// </summary>
        private string infoKey
        {
            get { return _infoKey; }
            set
            {
                _infoKey = value;
            }
        }
        private string _infoKey;
        /// <summary>
        /// Number of catalog mappings marked as keys. Their values are joined into compareValues to
        /// group source rows.
        /// </summary>
        private int infoCount;
        /// <summary>
        /// Set when a catalog mapping targets status or state. When one is absent, each holdings
        /// insert supplies state 0 or status 1 itself.
        /// </summary>
        private bool haveStatus;
        private bool haveState;
        private string srcConnection;
        private string infoTabel;
        private string bookTabel;
        private List<TransCell> infoList = new List<TransCell>();
        private List<TransCell> bookList = new List<TransCell>();
        /// <summary>
        /// Maps a destination column name to the values seen so far for unique mappings. It is
        /// filled with catalog values, then cleared and refilled with holdings values by
        /// checkBookData.
        /// </summary>
        private Dictionary<string, List<string>> indexValues = new Dictionary<string, List<string>>();

        private DataTable infoDataTabel;
        private DataTable bookDataTable;
        /// <summary>
        /// Catalog groups keyed by compareValues; each group becomes one tb_info insert.
        /// </summary>
        private Dictionary<string, TransColumn> target = new Dictionary<string, TransColumn>();

        /// <summary>
        /// Resets all state first so the same instance can be run again. Returns the first error
        /// found or, if every check passes, the result of the insert step.
        /// </summary>
        public string initTabel(string conn, bool oneTabel, DataGridView infodatagrid, DataGridView bookdataGrid, string infoTabel, string bookTabel)
        {
            infoList.Clear();
            bookList.Clear();
            srcConnection = conn;
            target.Clear();
            indexValues.Clear();
            infoCount = 0;
            haveStatus = false;
            haveState = false;
            this.infoTabel = infoTabel;
            this.oneTabel = oneTabel;
            this.bookTabel = bookTabel;
            //获取编目数据模型
            UserMessageBox.showProcessMsg(string.Format(" 正在解析映射内容..."));
            foreach (DataGridViewRow row in infodatagrid.Rows)
            {
                TransCell model = getModel(row, true);
                if (model != null)
                {
                    string msg = model.checkError();
                    if (!string.IsNullOrWhiteSpace(msg))
                    {
                        return msg;
                    }
                    // With several key mappings, infoKey ends up as the last one. Only a one-table
                    // import may have more than one key, since a separate holdings table links
                    // through a single column.
                    if (model.srcIndex)
                    {
                        infoKey = model.srcId;
                        infoCount++;
                    }
                    if ("status".Equals(model.desId))
                    {
                        haveStatus = true;
                    }
                    if ("state".Equals(model.desId))
                    {
                        haveState = true;
                    }
                    infoList.Add(model);
                }
            }
            if (infoCount == 0)
            {
                return "编目表没有映射主键！";
            }
            if (!oneTabel && infoCount > 1)
            {
                return "编目表与典藏表不是同一个表，所以编目映射主键最多只能一个！";
            }
            if (infoList.Count == 0)
            {
                return "请先填写编目映射内容";
            }

            //获取典藏数据模型
            foreach (DataGridViewRow row in bookdataGrid.Rows)
            {
                // Holdings rows are read with hasSrc false, so their srcIndex stays false.
                TransCell model = getModel(row, false);
                if (model != null)
                {
                    string msg = model.checkError();
                    if (!string.IsNullOrWhiteSpace(msg))
                    {
                        return msg;
                    }
                    bookList.Add(model);
                }
            }

            //获取待转换的编目数据实体
            infoDataTabel = DbHelperSQL.QueryWithConnection(srcConnection, string.Format("select * from {0}", infoTabel));
            // Only the catalog table must have rows. An empty holdings table in a two-table import
            // just leaves every group without holdings.
            if (infoDataTabel == null || infoDataTabel.Rows.Count == 0)
            {
                return "没有找到需要转换的数据。";
            }

            //获取待转换的典藏数据实体
            bookDataTable = DbHelperSQL.QueryWithConnection(srcConnection, string.Format("select * from {0}", bookTabel));
            //验证数据
            string umsg = checkInfoData();
            // Order matters. checkTargetInfoData needs the catalog values in indexValues, which
            // checkBookData clears before collecting holdings values, and checkBookData needs
            // target in order to attach holdings rows to groups.
            if (!string.IsNullOrWhiteSpace(umsg))
            {
                return umsg;
            }
            umsg = checkTargetInfoData();
            if (!string.IsNullOrWhiteSpace(umsg))
            {
                return umsg;
            }
            umsg = checkBookData();
            if (!string.IsNullOrWhiteSpace(umsg))
            {
                return umsg;
            }
            umsg = checkTargetBookData();
            if (!string.IsNullOrWhiteSpace(umsg))
            {
                return umsg;
            }
            // Reached only when every check passed; the insert step's message becomes the result.
            return generateInsertCommands();
        }
        /// <summary>
        /// Each catalog record is inserted at once to obtain its generated key, while holdings
        /// inserts are only collected and then run together at the end. If a catalog insert or the
        /// holdings batch fails, every tb_info row inserted so far is deleted again by its key.
        /// </summary>
        private string generateInsertCommands() {
            string msg = string.Empty;
            UserMessageBox.showProcessMsg(string.Format("数据库正在插入编目数据..."));
            List<string> sqls = new List<string>();
            List<string> infokeys = new List<string>();
            bool findError=false;
            foreach (KeyValuePair<string, TransColumn> cm in target)
            {
                StringBuilder infoSql = new StringBuilder(string.Format("insert into tb_info ("));
                foreach (var c in cm.Value.cells)
                {
                    infoSql.Append(string.Format("{0},", c.Key));
                }
                // Drops the trailing comma left by the loop.
                infoSql.Remove(infoSql.Length - 1, 1);
                infoSql.Append(") VALUES (");
                foreach (var v in cm.Value.cells)
                {
                    if (v.Value!=null)
                    {
                        // Single quotes are doubled so a value stays inside its SQL string
                        // literal, e.g. it's is written as 'it''s'.
                        infoSql.Append(string.Format("'{0}',",v.Value.Replace("'","''")));
                    }
                    else
                    {
                        infoSql.Append(string.Format("'{0}',", v.Value));
                    }
                }
                infoSql.Remove(infoSql.Length - 1, 1);
                infoSql.Append(")");
                // A null result is treated as a failed insert and ends the loop over groups.
                object newId = DbExternalHelper.AddWithFlag(infoSql.ToString());
                if (newId==null)
                {
                    findError = true;
                    msg = string.Format("该语句插入失败:"+infoSql.ToString());
                    break;
                }
                else
                {
                    // The key is kept in flagValue, which becomes bk_id of this group's holdings
                    // rows, and in infokeys for the cleanup delete.
                    cm.Value.flagValue = newId.ToString();
                    infokeys.Add(newId.ToString());
                }
                // For one-table imports these are source catalog rows; otherwise they are the
                // holdings rows matched in checkBookData.
                foreach (DataRow row in cm.Value.books)
                {
                    // bk_id comes first in both the column list and the value list, and its value
                    // is written unquoted.
                    StringBuilder bookSql = new StringBuilder(string.Format("insert into tb_bookstore (bk_id,"));
                    foreach (var c in bookList)
                    {
                        if (!c.desId.Equals(boodId))
                        {
                            bookSql.Append(string.Format("{0},", c.desId));
                        }
                    }
                    // Column names and values are appended in the same order, so each value lines
                    // up with its column. For example, with no state or status mapping the
                    // statement ends with state,status) VALUES (...,0,1).
                    if (!haveState)
                    {
                        bookSql.Append("state,");
                    }
                    if (!haveStatus)
                    {
                        bookSql.Append("status,");
                    }
                    bookSql.Remove(bookSql.Length - 1, 1);
                    bookSql.Append(") VALUES (");
                    bookSql.Append(string.Format("{0},", cm.Value.flagValue));
                    foreach (var c in bookList)
                    {
                        if (!c.desId.Equals(boodId))
                        {
                            // In a one-table import row comes from the catalog table, so holdings
                            // source columns are looked up in that table.
                            bookSql.Append(string.Format("'{0}',", row[c.srcId].ToString().Replace("'", "''")));
                        }
                    }
                    if (!haveState)
                    {
                        bookSql.Append("0,");
                    }
                    if (!haveStatus)
                    {
                        bookSql.Append("1,");
                    }
                    bookSql.Remove(bookSql.Length - 1, 1);
                    bookSql.Append(")");
                    sqls.Add(bookSql.ToString());
                }
            }
            if (!findError)
            {
                UserMessageBox.showProcessMsg(string.Format("数据库正在插入典藏数据..."));
                msg = DbExternalHelper.ExecuteSqlTranReturnError(sqls);
                if (!string.IsNullOrWhiteSpace(msg))
                {
                    findError = true;
                }
            }
            // Deletes every tb_info record inserted in this run, including those inserted before
            // the one that failed.
            if (findError)
            {
                sqls.Clear();
                foreach (var s in infokeys)
                {
                    sqls.Add(string.Format("delete from tb_info where bk_id='{0}'", s));
                }
                DbHelperSQL.ExecuteSqlTran(sqls);
            }
            // Empty on success; otherwise the failing statement or the batch's error text.
            return msg;
        }
        /// <summary>
        /// 检测编目记录,并获取编目记录对应的典藏记录（属于同一条编目的典藏记录）
        /// </summary>
        /// <returns></returns>
        private string checkInfoData() {
            UserMessageBox.showProcessMsg(string.Format("正在检测编目映射数据..."));
            // Every mapped source column must exist before any row is read, so the row[s.srcId]
            // lookups below cannot miss.
            foreach (var c in infoList)
            {
                if (!string.IsNullOrWhiteSpace(c.srcId) && !infoDataTabel.Columns.Contains(c.srcId))
                {
                    return string.Format("编目表：映射列名'{0}'不存在于数据库中！", c.srcId);
                }
            }
            // Builds one TransColumn per source row, then merges rows whose key text matches an
            // existing group.
            foreach (DataRow row in infoDataTabel.Rows)
            {
                TransColumn model = new TransColumn();
                model.cells = new Dictionary<string, string>();
                model.books = new List<DataRow>();
                foreach (var s in infoList)
                {
                    if (!string.IsNullOrWhiteSpace(s.srcId))
                    {
                        string value = string.Empty;
                        // A DataRow cell is never null; a database NULL is DBNull, whose text is
                        // empty, so it takes the blank-value branch.
                        if (row[s.srcId] != null && !string.IsNullOrWhiteSpace(row[s.srcId].ToString()))
                        {
                            value = row[s.srcId].ToString();
                            //若是主键或者层递项，则表示检查其所对应的原数据库是否有重复的键值
                            if (s.index)
                            {
                                // The first value seen for a unique column starts its list, and
                                // every later value must differ from all earlier ones.
                                if (!indexValues.ContainsKey(s.desId))
                                {//若在此添加该主键，则表示该主键是自动生成的，因此就生成和原数据库编目主键一样的主键
                                    List<string> lstvalues = new List<string>();
                                    lstvalues.Add(value);
                                    indexValues.Add(s.desId, lstvalues);
                                }
                                else if (indexValues[s.desId].Contains(value))
                                {
                                    return string.Format("编目表：列名'{0}'的值为唯一值，但是映射实际值重复！", s.desId);
                                }
                                else
                                {
                                    indexValues[s.desId].Add(value);
                                }
                            }
                            if (s.srcIndex)
                            {
                                // Each key value is followed by a comma, e.g. keys 978 and 2001
                                // give 978,2001, so rows with the same key texts produce the same
                                // group key.
                                model.compareValues += string.Format("{0},", value);
                                // For a single key mapping not marked unique, this starts the
                                // indexValues list used by checkTargetInfoData; later rows find
                                // the list present and add nothing.
                                if (infoCount == 1 && !indexValues.ContainsKey(s.desId))
                                {
                                    //若是一体化表，且没有编目主键没映射到旧数据的编目主键上，则添加到indexValues 之中
                                    List<string> lstvalues = new List<string>();
                                    lstvalues.Add(value);
                                    indexValues.Add(s.desId, lstvalues);
                                }
                            }
                        }
                        else if (s.notNull || s.index)
                        {
                            // Blank or NULL values pass only for mappings that are neither
                            // required nor unique, and they are stored as empty strings.
                            return string.Format("编目表：列名'{0}'的值不可为空！", s.desId);
                        }
                        if (!s.isFlag)
                        {
                            // Dictionary.Add throws if two mappings name the same destination
                            // column.
                            model.cells.Add(s.desId, value);
                        }
                    }
                }
                //如果是一个表，则直接把该行数据作为典藏数据
                if (oneTabel)
                {
                    // In a one-table import, the row that starts a group also becomes that group's
                    // first holdings row.
                    model.books.Add(row);
                }
                // Rows whose key values are all blank get no group and are not imported. A row
                // whose key text matches an existing group is added to that group's books instead
                // of making a new record.
                if (!string.IsNullOrWhiteSpace(model.compareValues))
                {
                    if (target.ContainsKey(model.compareValues))
                    {
                        target[model.compareValues].books.Add(row);
                    }
                    else
                    {
                        target.Add(model.compareValues, model);
                    }
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// 检测典藏记录
        /// </summary>
        /// <returns></returns>
        private string checkBookData()
        {
            UserMessageBox.showProcessMsg(string.Format("正在检测典藏数据..."));
            // Every mapped source column must exist in the holdings table, and the link row must
            // be unique and read the same column as the catalog key.
            foreach (var c in bookList)
            {
                if (!string.IsNullOrWhiteSpace(c.srcId) && !bookDataTable.Columns.Contains(c.srcId))
                {
                    return string.Format("典藏表：映射列名'{0}'不存在于数据库中！", c.srcId);
                }

                if (c.desId.Equals(boodId))
                {
                    // Holdings mappings never set srcIndex, so this in effect requires the unique
                    // flag.
                    if (!c.index && !c.srcIndex)
                    {
                        return string.Format("典藏表：编目主键与编目表的主键映射应该设置成唯一值！");
                    }
                    if (!c.srcId.Equals(infoKey))
                    {
                        return string.Format("典藏表：编目主键与编目表的主键映射不是同一个字段！");
                    }
                }
            }
            // From here on indexValues holds holdings values only; catalog values were already
            // compared with tb_info.
            indexValues.Clear();
            foreach (DataRow row in bookDataTable.Rows)
            {
                foreach (var s in bookList)
                {
                    if (!string.IsNullOrWhiteSpace(s.srcId))
                    {
                        //编目主键
                        if (s.desId.Equals(boodId))
                        {//否则在编目表那里已经设置了该主键
                            if (!oneTabel && boodId.Equals(s.desId))
                            {//如果编目表和典藏表不是一个表时
                                // A two-table import has exactly one key, so the group key is the
                                // value plus a comma, e.g. 978 matches group 978,. A holdings row
                                // that matches no group stops the check. In a one-table import
                                // this row is skipped, since holdings were already attached in
                                // checkInfoData.
                                string compareValue = row[s.srcId].ToString() + ",";


                                if (!target.ContainsKey(compareValue))
                                {
                                    return string.Format("典藏表：列名'{0}'的值不可为空！", s.desId);
                                }
                                else
                                {
                                    target[compareValue].books.Add(row);
                                }
                            }
                        }
                        else
                        {
                            string value = string.Empty;
                            if (row[s.srcId] != null && !string.IsNullOrWhiteSpace(row[s.srcId].ToString()))
                            {
                                value = row[s.srcId].ToString();
                                //若是主键或者层递项，则表示检查其所对应的原数据库是否有重复的键值
                                if (s.index)
                                {
                                    if (!indexValues.ContainsKey(s.desId))
                                    {//若在此添加该主键，则表示该主键是自动生成的，因此就生成和原数据库编目主键一样的主键
                                        List<string> lstvalues = new List<string>();
                                        lstvalues.Add(value);
                                        indexValues.Add(s.desId, lstvalues);
                                    }
                                    else if (indexValues[s.desId].Contains(value))
                                    {
                                        return string.Format("典藏表：列名'{0}'的值为唯一值，但是映射实际值重复！", s.desId);
                                    }
                                    else
                                    {
                                        indexValues[s.desId].Add(value);
                                    }
                                }
                            }
                            else if (s.notNull || s.index)
                            {
                                return string.Format("典藏表：列名'{0}'的值不可为空！", s.desId);
                            }
                            // Each store value missing from tb_place is inserted there right away,
                            // so these rows are written during checking even if a later check or
                            // insert returns an error.
                            if ("store".Equals(s.desId))
                            {//校验架位
                                string building = row[s.srcId].ToString().Replace("'", "''");
                                DataTable placeTabel = DbHelperSQL.Query2(string.Format("select * from tb_place where id='{0}'", building));
                                if (placeTabel.Rows.Count==0)
                                {
                                    DbHelperSQL.ExecuteSql(string.Format("insert into tb_place(id,gcd) values('{0}','{0}') ", building));
                                }
                            }
                        }
                    }
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// 检测现数据库是否已经存在编目数据
        /// </summary>
        /// <returns></returns>
        private string checkTargetInfoData()
        {
            UserMessageBox.showProcessMsg(string.Format("正在检测编目数据..."));
            DataTable infos = DbHelperSQL.Query2(string.Format("select * from tb_info"));
            // Only unique mappings, and the key mapping of a single-key import, are compared. Each
            // existing tb_info value is looked up among the source values collected by
            // checkInfoData, and the message names the source column.
            foreach (DataRow row in infos.Rows)
            {
                foreach (var s in infoList)
                {
                    if (s.index || (s.srcIndex && infoCount == 1))
                    {
                        if (row[s.desId] != null && indexValues.ContainsKey(s.desId) && indexValues[s.desId].Contains(row[s.desId].ToString()))
                        {
                           return string.Format("编目表：列名'{0}'的值为唯一值，但是映射实际值与原数据库里的数据重复！", s.srcId);
                        }
                    }
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// 检测现数据库是否已经存在典藏数据
        /// </summary>
        /// <returns></returns>
        private string checkTargetBookData() {
            UserMessageBox.showProcessMsg(string.Format("正在检测典藏数据..."));
            // Compares against the holdings values that checkBookData left in indexValues.
            DataTable books = DbHelperSQL.Query2(string.Format("select * from tb_bookstore"));
            foreach (DataRow row in books.Rows)
            {
                foreach (var s in bookList)
                {
                    // The linking-key row (编目主键) is no column of tb_bookstore and has no values here.
                    if (s.index && indexValues.ContainsKey(s.desId) && row[s.desId] != null && indexValues[s.desId].Contains(row[s.desId].ToString()))
                    {
                        return string.Format("典藏表：列名'{0}'的值为唯一值，但是映射实际值与原数据库里的数据重复！", s.srcId);
                    }
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// 根据表格的行的返回转换实体
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private TransCell getModel(DataGridViewRow row,bool hasSrc)
        {
            // Reads grid cells by position: 0 holds the destination name in its Tag, 1 the source
            // column, 2 unique, 3 required, and 4 key (catalog grid only). Names are lower-cased
            // and trimmed, which is why desId is compared with lower-case status, state and store.
            // Rows with no source column return null and are skipped.
            TransCell model = new TransCell();
            model.desId = row.Cells[0].Tag.ToString().ToLower().Trim();
            model.srcId = row.Cells[1].Value != null ? row.Cells[1].Value.ToString().ToLower().Trim() : "";
            if (string.IsNullOrWhiteSpace(model.srcId))
            {
                return null;
            }
            // A checkbox cell holds a bool once it has been set; an untouched cell is null and
            // counts as false.
            model.index = row.Cells[2].Value != null ? (bool)row.Cells[2].Value : false;
            model.notNull = row.Cells[3].Value != null ? (bool)row.Cells[3].Value : false;
            if (hasSrc)
            {
                model.srcIndex = row.Cells[4].Value != null ? (bool)row.Cells[4].Value : false;
            }
            return model;
        }
    }
}
