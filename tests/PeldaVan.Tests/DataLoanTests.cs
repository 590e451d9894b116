/*
 * Exercises Tb_borrowed_BLL for the loan log and Tb_borrowpre_BLL for reservations. Loan entries
 * join to a reader and a copy to fill readerName and bookName. ReaderAndCopy therefore inserts a
 * reader with parameterised SQL and saves a title and a copy before any log entry is added.
 * Reservations need no such rows and are keyed by zl_id together with zl_kind. Each list test tags
 * its rows with a fresh username and filters on it, then checks list contents, counts and paging.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using GALDALIA.DBUtility;
using Galdalia.BLL;
using Galdalia.Model;
using Xunit;

namespace PeldaVan.Tests
{
    /// <summary>Loan log (tb_borrowed) and reservations (tb_borrowpre) through their BLLs.</summary>
    [Collection("Database")]
    public class DataLoanTests
    {
        readonly Tb_borrowed_BLL logBll = new Tb_borrowed_BLL();
        readonly Tb_borrowpre_BLL preBll = new Tb_borrowpre_BLL();

        /// <summary>A reader and a copy of a title, as the joins of the loan log need them.</summary>
        static (string reader, string barid) ReaderAndCopy(string title)
        {
            string reader = DatabaseFixture.Unique("R");
            // The reader's name 张三 is what the joined readerName is expected to read back in
            // LoanLogListCountAndPage.
            DbHelperSQL.ExecuteSql("insert into tb_reader(rd_id,rd_name) values(@id,@name)", new SqlParameter("@id", reader), new SqlParameter("@name", "张三"));
            var info = new Tb_info { bk_name = title, bk_isbn = DatabaseFixture.Unique("978") };
            info.bk_id = new Tb_infoBLL().Add(info);
            // The copy refers to the saved title through bk_id. That lets a log entry whose zl_id
            // is this barcode show the title's name as bookName.
            var copy = new Tb_bookstore { barid = DatabaseFixture.Unique("B"), bk_id = info.bk_id, place = "I/1", store = "S01" };
            new Tb_bookstore_BLL().Add(copy);
            return (reader, copy.barid);
        }

        static Tb_borrowed NewLog(string reader, string barid, string user) =>
            new Tb_borrowed { logname = "借书", logtime = new DateTime(2022, 3, 4, 5, 6, 7), rd_id = reader, zl_id = barid, zl_kind = 1, username = user };

        /// <summary>
        /// Each reservation gets a fresh zl_id. zl_kind 1 is the other half of the key that Exists,
        /// GetModel, Update and Delete take.
        /// </summary>
        static Tb_borrowpre NewReservation(string user) =>
            new Tb_borrowpre { zl_id = DatabaseFixture.Unique("B"), zl_kind = 1, rd_id = "R1", ctrl_date = new DateTime(2022, 1, 1), over_date = new DateTime(2022, 1, 8), username = user, remarks = "预约" };

        [Fact]
        public void LoanLogAddGetUpdateDelete()
        {
            var (reader, barid) = ReaderAndCopy("围城");
            var log = NewLog(reader, barid, "admin");
            // Add returns the new logid, and the entry must carry it before Update and Delete can
            // find the row.
            log.logid = logBll.Add(log);
            Assert.True(log.logid > 0);
            Assert.True(logBll.Exists(log.logid));
            var got = logBll.GetModel(log.logid);
            Assert.Equal(barid, got.zl_id);
            Assert.Equal(log.logtime, got.logtime);
            log.logname = "还书";
            Assert.True(logBll.Update(log));
            Assert.Equal("还书", logBll.GetModel(log.logid).logname);
            Assert.True(logBll.Delete(log.logid));
            Assert.Null(logBll.GetModel(log.logid));
        }

        [Fact]
        public void LoanLogListCountAndPage()
        {
            var (reader, barid) = ReaderAndCopy("边城");
            string user = DatabaseFixture.Unique("U");
            // logid reads back as long, so the ints returned by Add are widened to match.
            var ids = Enumerable.Range(0, 3).Select(i => (long)logBll.Add(NewLog(reader, barid, user))).ToList();
            string where = string.Format("username='{0}'", user);
            var list = logBll.GetModelList(where);
            // The test does not rely on GetModelList order, so the ids read back are sorted before
            // comparing.
            Assert.Equal(ids, list.Select(l => l.logid).OrderBy(i => i));
            Assert.All(list, l => { Assert.Equal("张三", l.readerName); Assert.Equal("边城", l.bookName); });
            Assert.Equal(3, logBll.GetRecordCount(where));
            // Page 2 of size 2 over three entries ordered by logid holds only the third.
            Assert.Equal(ids.Skip(2), logBll.GetModelListByPage(where, "logid", 2, 2).Select(l => l.logid));
            Assert.Equal(ids.AsEnumerable().Reverse(), logBll.GetModelListByPage(where, "", 1, 3).Select(l => l.logid)); // no order: newest first
        }

        [Fact]
        public void ReservationAddGetUpdateDelete()
        {
            var pre = NewReservation("admin");
            preBll.Add(pre);
            Assert.True(preBll.Exists(pre.zl_id, 1));
            var got = preBll.GetModel(pre.zl_id, 1);
            Assert.Equal(pre.over_date, got.over_date);
            // start_date is left unset on Add, so it reads back null until Update sets it.
            Assert.Null(got.start_date);
            pre.start_date = new DateTime(2022, 1, 2); pre.remarks = "已到书";
            Assert.True(preBll.Update(pre));
            got = preBll.GetModel(pre.zl_id, 1);
            Assert.Equal("已到书", got.remarks);
            Assert.Equal(pre.start_date, got.start_date);
            Assert.True(preBll.Delete(pre.zl_id, 1));
            Assert.Null(preBll.GetModel(pre.zl_id, 1));
        }

        [Fact]
        public void ReservationListCountAndPage()
        {
            string user = DatabaseFixture.Unique("U");
            // zl_id is the username plus an index, so sorting by zl_id gives insertion order.
            var ids = Enumerable.Range(0, 3).Select(i => { var p = NewReservation(user); p.zl_id = user + i; preBll.Add(p); return p.zl_id; }).ToList();
            string where = string.Format("username='{0}'", user);
            Assert.Equal(ids, preBll.GetModelList(where).Select(p => p.zl_id).OrderBy(z => z));
            Assert.Equal(3, preBll.GetRecordCount(where));
            Assert.Equal(ids.Take(2), preBll.GetModelListByPage(where, "zl_id", 1, 2).Select(p => p.zl_id));
            // With an empty order field the page comes back in reverse insertion order, with the
            // three ids last first.
            Assert.Equal(ids.AsEnumerable().Reverse(), preBll.GetModelListByPage(where, "", 1, 3).Select(p => p.zl_id));
        }
    }
}
