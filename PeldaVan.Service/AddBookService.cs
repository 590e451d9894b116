/*
 * Works out and saves shelf call numbers (the place column) for book copies in tb_bookstore. It
 * keeps per-class and per-series counters in two sets of tables: a library-wide set (tb_tp_sn,
 * tb_tp_sn_suit) and a branch-keyed set (tb_store_sn, tb_store_sn_suit). getaAddBookInfo proposes
 * a call number before saving, taken from an existing copy's place, else the series counter, else
 * a class seed from getSeedSn. AddBook then checks the barcode and record, advances the counters
 * through GetNextTagId and inserts the copy, queuing all its writes as one list for
 * DbHelperSQL.ExecuteSqlTran. updateBook and saveList edit existing copies, and the saving methods
 * return an empty string on success and a message otherwise.
 */
using Galdalia.BLL;
using Galdalia.Model;
using GALDALIA.DBUtility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Elremex.UI.Event;
using PeldaVan.Config;

namespace PeldaVan.Service
{
    public class AddBookService
    {
        /// <summary>
        /// Business object whose plus method supplies the next counter value for GetNextTagId; each
        /// service instance has its own.
        /// </summary>
        Bll_Tb_sn sn_Bll = new Bll_Tb_sn();

        /// <summary>
        /// Builds a named parameter; a null value is sent as an empty string rather than DBNull, so
        /// a null batch, store, state or place is stored as ''.
        /// </summary>
        private static SqlParameter sqlParam(string name, object value)
        {
            return new SqlParameter(name, value ?? string.Empty);
        }

        /// <summary>
        /// Wraps SQL text and its parameters in the CommandInfo shape that ExecuteSqlTran takes, so
        /// several statements can be queued and submitted together.
        /// </summary>
        private static CommandInfo sqlCommand(string commandText, params SqlParameter[] parameters)
        {
            CommandInfo cif = new CommandInfo();
            cif.CommandText = commandText;
            cif.Parameters = parameters;
            return cif;
        }

        /// <summary>
        /// Returns the next class call number for one branch as "class/counter", reading sn_max
        /// without changing it; AddBookWithStore advances that counter only when a first copy is
        /// saved. With no counter row yet, a row starting at 1 is inserted immediately, not in a
        /// later batch, so a proposal that is never saved still leaves that row. Example: cataNum
        /// "K825" with stored sn_max 7 gives "K825/7"; a class with no row gives "K825/1".
        /// </summary>
        public string getSeedSn(string cataNum, string storeID)
        {
            DataTable dt = DbHelperSQL.Query2("select sn_max from tb_store_sn  where tp_nme=@tp_nme and store=@store", sqlParam("@tp_nme", cataNum), sqlParam("@store", storeID));
            if (dt != null && dt.Rows.Count > 0)
            {
                return string.Format("{0}/{1}",cataNum,dt.Rows[0][0].ToString());
            }
            else
            {
                DbHelperSQL.ExecuteSqlTran(new List<CommandInfo> { sqlCommand("insert into tb_store_sn values(@store,@tp_nme,1)", sqlParam("@store", storeID), sqlParam("@tp_nme", cataNum)) });
                return string.Format("{0}/1", cataNum);
            }
        }
        /// <summary>
        /// Library-wide form of the seed lookup, keyed only by class in tb_tp_sn; AddBookNoStore is
        /// what advances this counter.
        /// </summary>
        public string getSeedSn(string cataNum)
        {
            DataTable dt = DbHelperSQL.Query2("select sn_max from tb_tp_sn  where tp_nme=@tp_nme", sqlParam("@tp_nme", cataNum));
            if (dt != null && dt.Rows.Count > 0)
            {
                return string.Format("{0}/{1}", cataNum, dt.Rows[0][0].ToString());
            }
            else
            {
                DbHelperSQL.ExecuteSqlTran(new List<CommandInfo> { sqlCommand("insert into tb_tp_sn values(@tp_nme,1)", sqlParam("@tp_nme", cataNum)) });
                return string.Format("{0}/1", cataNum);
            } 
        }
        /// <summary>
        /// Passes the stored counter text to the business layer's plus and returns its result; the
        /// adding methods store that result as the new sn_max.
        /// </summary>
        public string GetNextTagId(string strBookId)
        {
            return sn_Bll.plus(strBookId);
        }

        /// <summary>
        /// Proposes a call number for a new copy of info without saving the copy. Series book here
        /// means lb_suit set and bk_seri not blank. Result, in order: the place of any existing
        /// copy of the same bk_id; for a series book with a series row, "sn_sqh:sn_max"; if still
        /// blank and IndexType is 2, the class seed, plus a series row (sn_max 1) and ":1" for a
        /// series book. Otherwise place stays empty.
        /// </summary>
        public Tb_bookstore getaAddBookInfo(Tb_info info)
        {
            string place = string.Empty;
            /*
             * 数据处理流程：
            ① 判断是否已有馆藏,如已有馆藏,则自动带出原索取号
            ② 判断是否是丛编书，不是跳④
            ③ 判断丛编表中是否已存在，不存在则生成索取号存入丛编表，更新丛编号，存在跳⑤
            ④ 根据单序号本身的编目规则带出索取号
            ⑤ 根据丛编表中的索取号书次号进行加1，生成新的索取号，保存至馆藏表并更新丛编表中的索取号
             */             
            DataTable dt = DbHelperSQL.Query2("select place from tb_bookstore where bk_id=@bk_id", sqlParam("@bk_id", info.bk_id));
            // When several copies exist, only the first row's place is taken.
            if (dt != null && dt.Rows.Count > 0) {
                place = dt.Rows[0]["place"].ToString();
            }
            else
            {
                bool suitBook = false;
                if (info.lb_suit && !string.IsNullOrWhiteSpace(info.bk_seri))
                {
                    suitBook = true;
                    DataTable suitTable = DbHelperSQL.Query2("SELECT * from tb_tp_sn_suit  where suit_nme=@suit_nme", sqlParam("@suit_nme", info.bk_seri));
                    if (suitTable != null && suitTable.Rows.Count > 0)
                    {
                        // Example: sn_sqh "K825/7" and sn_max 3 give "K825/7:3"; the colon is what
                        // AddBook later checks for and splits on.
                        place = string.Format("{0}:{1}", suitTable.Rows[0]["sn_sqh"].ToString(), suitTable.Rows[0]["sn_max"]);                        
                    }
                }
                if (string.IsNullOrWhiteSpace(place))
                {
                    // Class seeds are used only when IndexType is 2; for any other value the
                    // caller receives an empty place to fill in.
                    if (AppConfig.Instance.IndexType == 2)
                    {
                        place = getSeedSn(info.bk_class);
                        if (suitBook)
                        {
                            // This insert runs immediately, so the later AddBookNoStore finds the
                            // series row and advances sn_max from 1 instead of inserting a new row
                            // with 2.
                            DbHelperSQL.ExecuteSqlTran(new List<CommandInfo> { sqlCommand("insert into tb_tp_sn_suit values(@suit_nme,1,@sn_sqh)", sqlParam("@suit_nme", info.bk_seri), sqlParam("@sn_sqh", place)) });
                            place = string.Format("{0}:1", place);                          
                        }
                    }
                }
            }
            Tb_bookstore book = new Tb_bookstore();
            book.setTb_info(info);
            book.place = place;
            return book;
        }


        /// <summary>
        /// and store='{1}' 根据分馆获取的变化
        /// </summary>
        /// <param name="info"></param>
        /// <param name="storeid"></param>
        /// <returns></returns>
        public Tb_bookstore getaAddBookInfo(Tb_info info, string storeid)
        {
            // Branch form of the proposal above: the existing-copy lookup, the series table
            // tb_store_sn_suit and the class seed are all filtered by storeid, so a copy held in
            // another branch does not supply its place here.
            string place = string.Empty;
            /*
             * 数据处理流程：
            ① 判断是否已有馆藏,如已有馆藏,则自动带出原索取号
            ② 判断是否是丛编书，不是跳④
            ③ 判断丛编表中是否已存在，不存在则生成索取号存入丛编表，更新丛编号，存在跳⑤
            ④ 根据单序号本身的编目规则带出索取号
            ⑤ 根据丛编表中的索取号书次号进行加1，生成新的索取号，保存至馆藏表并更新丛编表中的索取号
             */
            DataTable dt = DbHelperSQL.Query2("select place from tb_bookstore where bk_id=@bk_id and store=@store", sqlParam("@bk_id", info.bk_id), sqlParam("@store", storeid));
            if (dt != null && dt.Rows.Count > 0)
            {
                place = dt.Rows[0]["place"].ToString();
            }
            else
            {
                bool suitBook = false;
                if (info.lb_suit && !string.IsNullOrWhiteSpace(info.bk_seri))
                {
                    suitBook = true;
                    DataTable suitTable = DbHelperSQL.Query2("SELECT * from tb_store_sn_suit  where suit_nme=@suit_nme and store=@store", sqlParam("@suit_nme", info.bk_seri), sqlParam("@store", storeid));
                    if (suitTable != null && suitTable.Rows.Count > 0)
                    {
                        place = string.Format("{0}:{1}", suitTable.Rows[0]["sn_sqh"].ToString(), suitTable.Rows[0]["sn_max"]);
                    }
                }
                if (string.IsNullOrWhiteSpace(place))
                {
                    if (AppConfig.Instance.IndexType == 2)
                    {
                        place = getSeedSn(info.bk_class,storeid);
                        if (suitBook)
                        {
                            // The branch series row starts with sn_max 1 and the branch seed as
                            // sn_sqh; values are positional, so they follow the table's column
                            // order, as in the insert in AddBookWithStore.
                            DbHelperSQL.ExecuteSqlTran(new List<CommandInfo> { sqlCommand("insert into tb_store_sn_suit values(@store,@suit_nme,1,@sn_sqh)", sqlParam("@store", storeid), sqlParam("@suit_nme", info.bk_seri), sqlParam("@sn_sqh", place)) });
                            place = string.Format("{0}:1", place);
                        }
                    }
                }
            }
            Tb_bookstore book = new Tb_bookstore();
            book.setTb_info(info);
            book.place = place;
            return book;
        }
        /// <summary>
        /// 更新书籍信息
        /// </summary>
        /// <param name="request"></param>
        /// <param name="olditemId"></param>
        /// <returns></returns>
        public string updateBook(Tb_bookstore request, string olditemId)
        {
            // The copy is found by its current barcode olditemId; without it, the not-found
            // message is returned and nothing is written.
            DataTable dt =DbHelperSQL.Query2("select * from tb_bookstore where barid =@barid", sqlParam("@barid", olditemId));
            if (dt != null && dt.Rows.Count > 0)
            {
                List<CommandInfo> sql = new List<CommandInfo>();
                // When the barcode changes, the new one must be unused, and zl_id references with
                // zl_kind 1 in tb_account, tb_borrowed and tb_borrowpre are renamed in the same
                // batch, so account and loan rows keep pointing at the copy.
                if (!request.barid.Equals(olditemId)) {
                    dt = DbHelperSQL.Query2("select * from tb_bookstore where barid =@barid", sqlParam("@barid", request.barid));
                    if (dt != null && dt.Rows.Count > 0) {
                        return string.Format("编码{0}已经被使用！",request.barid);
                    }
                    sql.Add(sqlCommand("update tb_account set zl_id=@new_id where zl_kind=1 and zl_id=@old_id", sqlParam("@new_id", request.barid), sqlParam("@old_id", olditemId)));
                    sql.Add(sqlCommand("update tb_borrowed set zl_id=@new_id where zl_kind=1 and zl_id=@old_id", sqlParam("@new_id", request.barid), sqlParam("@old_id", olditemId)));
                    sql.Add(sqlCommand("update tb_borrowpre set zl_id=@new_id where zl_kind=1 and zl_id=@old_id", sqlParam("@new_id", request.barid), sqlParam("@old_id", olditemId)));                
                }
                // zj_mny is written only when it has a value; otherwise the column is left out of
                // the update and the stored amount stays as it was.
                if (request.zj_mny.HasValue)
                {
                    sql.Add(sqlCommand("update tb_bookstore set barid=@barid,place=@place,store=@store ,state=@state,batch=@batch,zj_mny=@zj_mny  where  barid=@old_id", 
                        sqlParam("@old_id", olditemId), 
                        sqlParam("@barid", request.barid),
                        sqlParam("@place", request.place),
                        sqlParam("@store", request.store),                                                
                        sqlParam("@state", request.state),
                        sqlParam("@batch", request.batch),
                        sqlParam("@zj_mny", request.zj_mny)));
                }
                else
                {
                    sql.Add(sqlCommand("update tb_bookstore set barid=@barid,place=@place,store=@store ,state=@state,batch=@batch where  barid=@old_id",
                        sqlParam("@old_id", olditemId),
                        sqlParam("@barid", request.barid),
                        sqlParam("@place", request.place),
                        sqlParam("@store", request.store),                        
                        sqlParam("@state", request.state),
                        sqlParam("@batch", request.batch)));
                }
                // Reference renames and the copy update are submitted together; a result of 0 is
                // reported as failure, any other count as success with an empty string.
                int result = DbHelperSQL.ExecuteSqlTran(sql);
                if (result == 0)
                {
                    return "修改失败";
                }
                return string.Empty;
            }
            return string.Format("找不到编码为{0}的书籍！", olditemId);
        }
        /// <summary>
        /// Uses the branch-keyed counters when AppConfig zchInStore is set, otherwise the
        /// library-wide ones; both paths share the same checks and return messages.
        /// </summary>
        public string AddBook(Tb_bookstore request) {
            if (AppConfig.Instance.zchInStore)
            {
                return AddBookWithStore(request);
            }
            else
            {
                return AddBookNoStore(request);
            }
        }
        /// <summary>
        /// Saves one new copy using library-wide counters. First it rejects a barcode already in
        /// tb_bookstore and requires the tb_info record. For the first copy of bk_id it validates
        /// and advances the series and class counters. Last it inserts the copy with status 1, the
        /// server time and a fixed user id. Every early return comes before anything is executed,
        /// so a rejected request writes nothing.
        /// </summary>
        public string AddBookNoStore(Tb_bookstore request)
        {
            DataTable dt = DbHelperSQL.Query2("select * from tb_bookstore where barid=@barid", sqlParam("@barid", request.barid));
            if (dt != null && dt.Rows.Count > 0)
            {
                return string.Format("{0}已经被使用！", request.barid);
            }
            List<CommandInfo> sql = new List<CommandInfo>();
            dt =DbHelperSQL.Query2("select * from tb_info where bk_id=@bk_id", sqlParam("@bk_id", request.bk_id));
            if (dt != null && dt.Rows.Count > 0)
            {
                // Counters move only for the first copy of a title; later copies reuse the place
                // proposed from the existing copy and leave the counters alone.
                DataTable dtBook = DbHelperSQL.Query2("select * from tb_bookstore   where bk_id=@bk_id", sqlParam("@bk_id", request.bk_id));
                if (dtBook == null || dtBook.Rows.Count == 0)
                {
                    // A bit column prints as "True" and a numeric one as "1"; either value marks a
                    // series book, which must then have a series title.
                    if (dt.Rows[0]["lb_suit"] != null && dt.Rows[0]["lb_suit"].ToString().Equals("1") || dt.Rows[0]["lb_suit"].ToString().Equals("True"))
                    {
                        if (dt.Rows[0]["bk_seri"] == null || string.IsNullOrWhiteSpace(dt.Rows[0]["bk_seri"].ToString()))
                        {
                            return string.Format("套装书找不到丛编题");
                        }
                    }
                    if (dt.Rows[0]["lb_suit"] != null && dt.Rows[0]["lb_suit"].ToString().Equals("1") || dt.Rows[0]["lb_suit"].ToString().Equals("True"))
                    {
                        // A series call number must contain a colon, the form getaAddBookInfo
                        // builds. An existing series row has its sn_max advanced through
                        // GetNextTagId. Otherwise a row is inserted with sn_max 2, since this copy
                        // takes number 1, and sn_sqh is the text before the first colon;
                        // "K825/7:1" stores "K825/7".
                        if (request.place.Contains(":"))
                        {
                            DataTable dtSuit = DbHelperSQL.Query2("SELECT * from tb_tp_sn_suit  where suit_nme=@suit_nme", sqlParam("@suit_nme", dt.Rows[0]["bk_seri"].ToString()));
                            if (dtSuit != null && dtSuit.Rows.Count > 0)
                            {
                                sql.Add(sqlCommand("update tb_tp_sn_suit set sn_max=@sn_max where suit_nme=@suit_nme", sqlParam("@sn_max", GetNextTagId(dtSuit.Rows[0]["sn_max"].ToString())), sqlParam("@suit_nme", dt.Rows[0]["bk_seri"].ToString())));
                            }
                            else
                            {
                                sql.Add(sqlCommand("insert into tb_tp_sn_suit values(@suit_nme,2,@sn_sqh)", sqlParam("@suit_nme", dt.Rows[0]["bk_seri"].ToString()), sqlParam("@sn_sqh", request.place.Substring(0, request.place.IndexOf(':')))));
                            }
                        }
                        else
                        {
                            return string.Format("套装书的索取号不包含:号！");
                        }
                    }
                    // The class counter advances only when IndexType is 2 and its row exists,
                    // which getSeedSn creates when it first proposes a number; it also advances
                    // for series books.
                    if (AppConfig.Instance.IndexType == 2)
                    {
                        DataTable dtN = DbHelperSQL.Query2("SELECT * from tb_tp_sn  where tp_nme=@tp_nme", sqlParam("@tp_nme", dt.Rows[0]["bk_class"].ToString()));
                        if (dtN != null && dtN.Rows.Count > 0)
                        {
                            sql.Add(sqlCommand("update tb_tp_sn set sn_max=@sn_max where tp_nme=@tp_nme", sqlParam("@sn_max", GetNextTagId(dtN.Rows[0]["sn_max"].ToString())), sqlParam("@tp_nme", dt.Rows[0]["bk_class"].ToString())));                            
                        }
                    }
                }
                // Without zj_mny the insert leaves that column out, so it takes the table's
                // default instead of an empty string.
                if (!request.zj_mny.HasValue)
                {
                    sql.Add(sqlCommand("insert into tb_bookstore(barid,bk_id,place,store,status,state,ipt_tme,user_id,batch) values(@barid,@bk_id,@place,@store,1,@state,getdate(),@user_id,@batch)",
                        sqlParam("@barid", request.barid),
                        sqlParam("@bk_id", request.bk_id),
                        sqlParam("@place", request.place),
                        sqlParam("@store", request.store),                        
                        sqlParam("@state", request.state),
                        sqlParam("@user_id", "编目系统"),
                        sqlParam("@batch", request.batch)));
                }
                else
                {
                    sql.Add(sqlCommand("insert into tb_bookstore(barid,bk_id,place,store,status,state,zj_mny,ipt_tme,user_id,batch) values(@barid,@bk_id,@place,@store,1,@state,@zj_mny,getdate(),@user_id,@batch)",
                        sqlParam("@barid", request.barid),
                        sqlParam("@bk_id", request.bk_id),
                        sqlParam("@place", request.place),
                        sqlParam("@store", request.store),                        
                        sqlParam("@state", request.state),
                        sqlParam("@zj_mny", request.zj_mny),
                        sqlParam("@user_id", "编目系统"),
                        sqlParam("@batch", request.batch)));
                }
                // Counter updates are queued before the copy insert and all are submitted as one
                // batch; a result of 0 is reported as failure.
                int result = DbHelperSQL.ExecuteSqlTran(sql);
                if (result == 0)
                {
                    return string.Format("新增失败");
                }
                return string.Empty;
            }
            // Reached when bk_id has no tb_info record.
            return string.Format("找不到书籍");
        }
        /// <summary>
        /// Branch-scoped twin of AddBookNoStore: the series and class counters are keyed by
        /// request.store, and so is the first-copy check, as in getaAddBookInfo(info, storeid). The
        /// barcode check still spans all branches.
        /// </summary>
        public string AddBookWithStore(Tb_bookstore request)
        {
            DataTable dt = DbHelperSQL.Query2("select * from tb_bookstore where barid=@barid", sqlParam("@barid", request.barid));
            if (dt != null && dt.Rows.Count > 0)
            {
                return string.Format("{0}已经被使用！", request.barid);
            }
            List<CommandInfo> sql = new List<CommandInfo>();
            dt = DbHelperSQL.Query2("select * from tb_info where bk_id=@bk_id", sqlParam("@bk_id", request.bk_id));
            if (dt != null && dt.Rows.Count > 0)
            {
                // The first-copy test looks only within request.store, so the first copy placed in
                // each branch advances that branch's counters.
                DataTable dtBook = DbHelperSQL.Query2("select * from tb_bookstore   where bk_id=@bk_id and store=@store", sqlParam("@bk_id", request.bk_id), sqlParam("@store", request.store));
                if (dtBook == null || dtBook.Rows.Count == 0)
                {
                    if (dt.Rows[0]["lb_suit"] != null && dt.Rows[0]["lb_suit"].ToString().Equals("1") || dt.Rows[0]["lb_suit"].ToString().Equals("True"))
                    {
                        if (dt.Rows[0]["bk_seri"] == null || string.IsNullOrWhiteSpace(dt.Rows[0]["bk_seri"].ToString()))
                        {
                            return string.Format("套装书找不到丛编题");
                        }
                    }
                    if (dt.Rows[0]["lb_suit"] != null && dt.Rows[0]["lb_suit"].ToString().Equals("1") || dt.Rows[0]["lb_suit"].ToString().Equals("True"))
                    {
                        if (request.place.Contains(":"))
                        {
                            // Same series rules as the library-wide path, with the store added to
                            // the select, the update and the positional insert.
                            DataTable dtSuit = DbHelperSQL.Query2("SELECT * from tb_store_sn_suit  where suit_nme=@suit_nme and store=@store", sqlParam("@suit_nme", dt.Rows[0]["bk_seri"].ToString()), sqlParam("@store", request.store));
                            if (dtSuit != null && dtSuit.Rows.Count > 0)
                            {
                                sql.Add(sqlCommand("update tb_store_sn_suit set sn_max=@sn_max where suit_nme=@suit_nme and store=@store", sqlParam("@sn_max", GetNextTagId(dtSuit.Rows[0]["sn_max"].ToString())), sqlParam("@suit_nme", dt.Rows[0]["bk_seri"].ToString()), sqlParam("@store", request.store)));                                
                            }
                            else
                            {
                                sql.Add(sqlCommand("insert into tb_store_sn_suit values(@store,@suit_nme,2,@sn_sqh)", sqlParam("@store", request.store), sqlParam("@suit_nme", dt.Rows[0]["bk_seri"].ToString()), sqlParam("@sn_sqh", request.place.Substring(0, request.place.IndexOf(':')))));                                
                            }
                        }
                        else
                        {
                            return string.Format("套装书的索取号不包含:号！");
                        }
                    }
                    if (AppConfig.Instance.IndexType == 2)
                    {
                        // Branch class counter; getSeedSn(cataNum, storeID) is what creates this
                        // row.
                        DataTable dtN = DbHelperSQL.Query2("SELECT * from tb_store_sn  where tp_nme=@tp_nme and store=@store", sqlParam("@tp_nme", dt.Rows[0]["bk_class"].ToString()), sqlParam("@store", request.store));
                        if (dtN != null && dtN.Rows.Count > 0)
                        {
                            sql.Add(sqlCommand("update tb_store_sn set sn_max=@sn_max where tp_nme=@tp_nme and store=@store", sqlParam("@sn_max", GetNextTagId(dtN.Rows[0]["sn_max"].ToString())), sqlParam("@tp_nme", dt.Rows[0]["bk_class"].ToString()), sqlParam("@store", request.store)));                            
                        }
                    }
                }
                if (!request.zj_mny.HasValue)
                {
                    sql.Add(sqlCommand("insert into tb_bookstore(barid,bk_id,place,store,status,state,ipt_tme,user_id,batch) values(@barid,@bk_id,@place,@store,1,@state,getdate(),@user_id,@batch)",
                        sqlParam("@barid", request.barid),
                        sqlParam("@bk_id", request.bk_id),
                        sqlParam("@place", request.place),
                        sqlParam("@store", request.store),                        
                        sqlParam("@state", request.state),
                        sqlParam("@user_id", "编目系统"),
                        sqlParam("@batch", request.batch)));
                }
                else
                {
                    sql.Add(sqlCommand("insert into tb_bookstore(barid,bk_id,place,store,status,state,zj_mny,ipt_tme,user_id,batch) values(@barid,@bk_id,@place,@store,1,@state,@zj_mny,getdate(),@user_id,@batch)",
                        sqlParam("@barid", request.barid),
                        sqlParam("@bk_id", request.bk_id),
                        sqlParam("@place", request.place),
                        sqlParam("@store", request.store),                        
                        sqlParam("@state", request.state),
                        sqlParam("@zj_mny", request.zj_mny),
                        sqlParam("@user_id", "编目系统"),
                        sqlParam("@batch", request.batch)));
                }
                // Same batch and result rule as AddBookNoStore.
                int result = DbHelperSQL.ExecuteSqlTran(sql);
                if (result == 0)
                {
                    return string.Format("新增失败");
                }
                return string.Empty;
            }
            return string.Format("找不到书籍");
        }

        /// <summary>
        /// Writes edited and new copies in one batch and returns true only when there was something
        /// to run and ExecuteSqlTran returned non-zero. With both collections empty it returns
        /// false without touching the database. Unlike updateBook, a barcode change here leaves
        /// account and loan rows alone, zj_mny is not written, and no counters move.
        /// </summary>
        public bool saveList(Dictionary<string, Tb_bookstore> updateS, List<Tb_bookstore> addList)
        {
            List<CommandInfo> sqlList = new List<CommandInfo>();
            foreach (var keyValue in updateS)
            {
                // Each dictionary key is the copy's current barcode; the value carries its new
                // barcode, place, state and store.
                sqlList.Add(sqlCommand("update tb_bookstore set barid=@barid,place=@place,state=@state,store=@store where barid=@old_id", sqlParam("@barid", keyValue.Value.barid), sqlParam("@place", keyValue.Value.place), sqlParam("@state", keyValue.Value.state), sqlParam("@store", keyValue.Value.store), sqlParam("@old_id", keyValue.Key)));
            }
            foreach (var add in addList)
            {
                // New rows get the same fixed user id, status 1 and server time as in AddBook.
                sqlList.Add(sqlCommand("insert into tb_bookstore(barid,bk_id,place,store,status,state,ipt_tme,user_id,batch) values(@barid,@bk_id,@place,@store,1,@state,getdate(),@user_id,@batch)", 
                    sqlParam("@barid", add.barid),
                    sqlParam("@bk_id", add.bk_id),
                    sqlParam("@place", add.place),
                    sqlParam("@store", add.store),
                    sqlParam("@state", add.state),
                    sqlParam("@user_id", "编目系统"),
                    sqlParam("@batch", add.batch)));
            }
            if (sqlList.Count > 0)
            {
                int result = DbHelperSQL.ExecuteSqlTran(sqlList);
                return result != 0;
            }
            return false;
        }
    }
}
