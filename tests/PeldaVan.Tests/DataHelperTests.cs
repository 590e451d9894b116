/*
 * Exercises DbExternalHelper and DbHelperSQL directly with raw SQL. The tests list tables and
 * columns, insert with an identity result, and run lists of statements inside one transaction. The
 * DatabaseFixture that xUnit passes to the constructor supplies the connection string for the
 * first table listing. The other calls take no connection string. The transaction tests check that
 * one failing statement also undoes every earlier statement in the same list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALDALIA.DBUtility;
using Galdalia.BLL;
using Xunit;

namespace PeldaVan.Tests
{
    /// <summary>DbExternalHelper and the transactions of DbHelperSQL.</summary>
    [Collection("Database")]
    public class DataHelperTests
    {
        readonly DatabaseFixture db;

        public DataHelperTests(DatabaseFixture db) { this.db = db; }

        [Fact]
        public void ListsTablesAndColumns()
        {
            var tables = DbExternalHelper.getAllUserTabels(db.ConnectionString, "");
            Assert.Subset(new HashSet<string>(tables), new HashSet<string> { "tb_info", "tb_bookstore", "tb_place", "tb_tp_sn", "tb_store_sn", "tb_tp_sn_suit", "tb_store_sn_suit", "tb_borrowed", "tb_borrowpre", "tb_reader", "tb_account" });
            // The argument filters by table name, so name='tb_place' narrows the result to that
            // single table.
            Assert.Equal(new[] { "tb_place" }, DbExternalHelper.getAllUserTabelsWithConnection("name='tb_place'"));
            // The test does not rely on column order, so the names are sorted before comparing.
            Assert.Equal(new[] { "gcd", "id", "oth", "share" }, DbExternalHelper.getAllColumnsByTabelName("tb_place").OrderBy(c => c));
        }

        [Fact]
        public void InsertReturnsTheIdentity()
        {
            int first = Convert.ToInt32(DbExternalHelper.AddWithFlag("insert into tb_info(bk_name) values('甲')"));
            int second = Convert.ToInt32(DbExternalHelper.AddWithFlag("insert into tb_info(bk_name) values('乙')"));
            Assert.True(first > 0);
            // AddWithFlag returns the new identity, and two inserts in a row are expected to get
            // consecutive values. A failing statement yields null instead of an exception.
            Assert.Equal(first + 1, second);
            Assert.Equal("乙", new Tb_infoBLL().GetModel(second).bk_name);
            Assert.Null(DbExternalHelper.AddWithFlag("insert into no_such_table(x) values(1)"));
        }

        [Fact]
        public void StatementsInOneTransactionRollBackOnError()
        {
            string a = DatabaseFixture.Unique("P"), b = DatabaseFixture.Unique("P");
            // The empty string in the middle of the list is passed over, and success is reported
            // as an empty error text.
            Assert.Equal("", DbExternalHelper.ExecuteSqlTranReturnError(new List<string> { $"insert into tb_place(id,gcd) values('{a}','甲')", "", $"insert into tb_place(id,gcd) values('{b}','乙')" }));
            var place = new Bll_Tb_place();
            Assert.True(place.Exists(a) && place.Exists(b));
            string c = DatabaseFixture.Unique("P");
            // The second statement reuses id a, which already exists, so it fails. The returned
            // text is then non-empty, and the insert of c made before it is rolled back too.
            Assert.NotEqual("", DbExternalHelper.ExecuteSqlTranReturnError(new List<string> { $"insert into tb_place(id,gcd) values('{c}','丙')", $"insert into tb_place(id,gcd) values('{a}','重复')" }));
            Assert.False(place.Exists(c));
        }

        [Fact]
        public void ExecuteSqlTranRollsBackTheWholeListOnFailure()
        {
            string a = DatabaseFixture.Unique("T"), b = DatabaseFixture.Unique("T");
            // A list ending in a blank statement still commits and returns a non-zero result.
            Assert.NotEqual(0, DbHelperSQL.ExecuteSqlTran(new List<string> { $"insert into tb_tp_sn_suit values('{a}','1','I/1')", " " }));
            // The third statement repeats suit_nme a, so the call returns 0 and the insert for b
            // is rolled back. The next lookup checks this, and a's row keeps the sn_max of 1 from
            // the first call.
            Assert.Equal(0, DbHelperSQL.ExecuteSqlTran(new List<string> { $"insert into tb_tp_sn_suit values('{b}','1','I/2')", "", $"insert into tb_tp_sn_suit values('{a}','2','I/3')" }));
            Assert.Null(DbHelperSQL.GetSingle("select sn_max from tb_tp_sn_suit where suit_nme=@n", new System.Data.SqlClient.SqlParameter("@n", b)));
            Assert.Equal("1", DbHelperSQL.GetSingle("select sn_max from tb_tp_sn_suit where suit_nme=@n", new System.Data.SqlClient.SqlParameter("@n", a)));
        }
    }
}
