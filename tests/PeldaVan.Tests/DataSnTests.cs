/*
 * Exercises Bll_Tb_sn counters kept per location in tb_store_sn and, for an empty location, in
 * tb_tp_sn. Rows are seeded with raw SQL through Insert, changed through the BLL (plus1, sub1,
 * update, deleteAll, autoGenerateSn), and read back through Counters. Counters flattens
 * getListByGcd's list into a prefix-to-maximum map, so whole states compare at once. Each test
 * uses fresh location keys from DatabaseFixture.Unique, so tests sharing the database do not see
 * each other's rows.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using GALDALIA.DBUtility;
using Galdalia.BLL;
using Galdalia.Model;
using Xunit;

namespace PeldaVan.Tests
{
    /// <summary>Call-number counters 种次号 (tb_tp_sn, tb_store_sn) through Bll_Tb_sn.</summary>
    [Collection("Database")]
    public class DataSnTests
    {
        readonly Bll_Tb_sn bll = new Bll_Tb_sn();

        /// <summary>
        /// Writes one counter row directly, bypassing the BLL, so BLL reads are checked against
        /// known data; parameters go in column order: store, prefix, maximum.
        /// </summary>
        static void Insert(string store, string tp, string sn) =>
            DbHelperSQL.ExecuteSql("insert into tb_store_sn values(@store,@tp,@sn)", new SqlParameter("@store", store), new SqlParameter("@tp", tp), new SqlParameter("@sn", sn));

        Dictionary<string, string> Counters(string gcd)
        {
            var list = new List<Tb_sn>();
            // getListByGcd fills the caller's list; ToDictionary throws if a prefix comes back
            // twice, which fails the test.
            bll.getListByGcd(gcd, list);
            return list.ToDictionary(s => s.tp_nme, s => s.sn_max);
        }

        [Fact]
        public void ListByLocation()
        {
            string store = DatabaseFixture.Unique("S"), other = DatabaseFixture.Unique("S");
            Insert(store, "I247", "005");
            Insert(store, "K825", "12");
            Insert(other, "I247", "999");
            Assert.Equal(new Dictionary<string, string> { { "I247", "005" }, { "K825", "12" } }, Counters(store));
            // An empty location clears what Counters("") reads, so the insert below leaves exactly
            // one row there.
            bll.deleteAll("");
            DbHelperSQL.ExecuteSql("insert into tb_tp_sn values('TP311','0042')");
            Assert.Equal(new Dictionary<string, string> { { "TP311", "0042" } }, Counters(""));
        }

        [Fact]
        public void PlusAndMinusOne()
        {
            string store = DatabaseFixture.Unique("S");
            Insert(store, "I247", "009");
            Insert(store, "K825", "A/0");
            var list = new List<Tb_sn>();
            bll.getListByGcd(store, list);
            // plus1 keeps each value's width and any non-digit lead: 009 becomes 010 and A/0
            // becomes A/1.
            bll.plus1(store, list);
            Assert.Equal(new Dictionary<string, string> { { "I247", "010" }, { "K825", "A/1" } }, Counters(store));
            bll.getListByGcd(store, list);
            // Two steps down from 010 give 008, while A/1 is expected to stop at A/0 rather than
            // go below zero.
            bll.sub1(store, list);
            bll.sub1(store, list);
            Assert.Equal(new Dictionary<string, string> { { "I247", "008" }, { "K825", "A/0" } }, Counters(store));

            // an insert that fails (a prefix twice) keeps the stored counters
            list.Add(new Tb_sn { tp_nme = "I247", sn_max = "1" });
            bll.plus1(store, list);
            bll.sub1(store, list);
            Assert.Equal(new Dictionary<string, string> { { "I247", "008" }, { "K825", "A/0" } }, Counters(store));
        }

        [Fact]
        public void AutoGenerateFromTheCatalogue()
        {
            string store = DatabaseFixture.Unique("S");
            var info = new Tb_info { bk_name = "种次号", bk_isbn = DatabaseFixture.Unique("978") };
            info.bk_id = new Tb_infoBLL().Add(info);
            var copies = new Tb_bookstore_BLL();
            // Prefixes are folded across case and full-width letters, so i247 joins I247 and Ｋ825
            // joins K825. The number after '/' counts and anything after ':' does not. Each
            // maximum is the largest number plus one: 12 + 1 = 13 and 7 + 1 = 8. A place without
            // '/' yields no counter.
            foreach (var place in new[] { "I247/5", "i247/12:3", "Ｋ825/7", "nothing" })
            {
                var copy = new Tb_bookstore { barid = DatabaseFixture.Unique("B"), bk_id = info.bk_id, place = place, store = store };
                Assert.True(copies.Add(copy));
            }
            // OLD is expected to be gone afterwards, so autoGenerateSn replaces the location's
            // counters instead of merging with them.
            Insert(store, "OLD", "1");
            Assert.True(bll.autoGenerateSn(store));
            Assert.Equal(new Dictionary<string, string> { { "I247", "13" }, { "K825", "8" } }, Counters(store));
        }

        [Fact]
        public void DeleteAllOfALocation()
        {
            string store = DatabaseFixture.Unique("S"), other = DatabaseFixture.Unique("S");
            Insert(store, "I247", "1");
            Insert(other, "I247", "2");
            bll.deleteAll(store);
            Assert.Empty(Counters(store));
            Assert.Single(Counters(other));
        }

        [Fact]
        public void UpdateOneCounter()
        {
            string store = DatabaseFixture.Unique("S");
            Insert(store, "I247", "1");
            Assert.True(bll.update(store, new Tb_sn { tp_nme = "I247", sn_max = "0100" }));
            Assert.Equal("0100", Counters(store)["I247"]);
            // A prefix with no stored row, here one holding a quote, makes update return false
            // instead of throwing.
            Assert.False(bll.update(store, new Tb_sn { tp_nme = "X'9", sn_max = "1" }));
        }
    }
}
