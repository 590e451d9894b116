/*
 * Exercises Tb_infoBLL against a live database. Each test builds a catalogue record with NewInfo
 * and saves it through Add. It then reads the record back through GetModel, GetModelList,
 * GetRecordCount, GetListByPage or GetMarcList and checks what was stored. The only shared state
 * is the database itself, so each test narrows its queries by a fresh ISBN or batch value, and
 * rows left by other tests don't change its counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galdalia.BLL;
using Galdalia.Model;
using Xunit;

namespace PeldaVan.Tests
{
    /// <summary>Catalogue records (tb_info) through Tb_infoBLL.</summary>
    [Collection("Database")]
    public class DataCatalogueTests
    {
        readonly Tb_infoBLL bll = new Tb_infoBLL();

        /// <summary>
        /// Builds an unsaved record. bk_isbn is fresh on each call, so the ISBN filter in
        /// ListByWhereClause matches one row. bk_pc carries the batch that the count and paging
        /// tests filter on. ipt_tme is fixed so GetReturnsEveryField can compare it exactly.
        /// </summary>
        Tb_info NewInfo(string batch, string name = "数据结构") => new Tb_info
        {
            bk_isbn = DatabaseFixture.Unique("978"), bk_name = name, bk_auth = "严蔚敏", bk_class = "TP311.12",
            prs_nme = "清华大学出版社", bk_seri = "计算机丛书", bk_pc = batch, marctext = "01234nam0 22002531  450 ",
            ipt_tme = new DateTime(2020, 5, 6, 7, 8, 9), bk_state = 2, lb_suit = true
        };

        [Fact]
        public void AddReturnsTheNewBkId()
        {
            // Add returns the generated bk_id, and a later insert is expected to get a larger id
            // than an earlier one.
            int first = bll.Add(NewInfo("add")), second = bll.Add(NewInfo("add"));
            Assert.True(first > 0);
            Assert.True(second > first);
            Assert.True(bll.Exists(second));
        }

        [Fact]
        public void UpdateChangesTheRecord()
        {
            var info = NewInfo("upd");
            info.bk_id = bll.Add(info);
            // Clearing ipt_tme to null and flipping lb_suit from true to false check that Update
            // writes these values rather than keeping the old ones.
            info.bk_name = "算法导论"; info.lb_suit = false; info.ipt_tme = null;
            Assert.True(bll.Update(info));
            var got = bll.GetModel(info.bk_id);
            Assert.Equal("算法导论", got.bk_name);
            Assert.False(got.lb_suit);
            Assert.Null(got.ipt_tme);
        }

        [Fact]
        public void DeleteRemovesTheRecord()
        {
            int id = bll.Add(NewInfo("del"));
            Assert.True(bll.Delete(id));
            Assert.Null(bll.GetModel(id));
            // A second Delete of the same id returns false, so Delete reports whether a row was
            // actually removed.
            Assert.False(bll.Delete(id));
        }

        [Fact]
        public void GetReturnsEveryField()
        {
            var info = NewInfo("get");
            int id = bll.Add(info);
            var got = bll.GetModel(id);
            Assert.Equal(id, got.bk_id);
            Assert.Equal(info.bk_isbn, got.bk_isbn);
            Assert.Equal("清华大学出版社", got.prs_nme);
            Assert.Equal(info.marctext, got.marctext);
            Assert.Equal(info.ipt_tme, got.ipt_tme);
            Assert.Equal(2, got.bk_state);
            Assert.True(got.lb_suit);
        }

        [Fact]
        public void ListByWhereClause()
        {
            var info = NewInfo("list");
            info.bk_id = bll.Add(info);
            var list = bll.GetModelList(string.Format("bk_isbn='{0}'", info.bk_isbn));
            Assert.Equal(info.bk_id, Assert.Single(list).bk_id);
            Assert.Equal("计算机丛书", list[0].bk_seri);
        }

        [Fact]
        public void CountByWhereClause()
        {
            string batch = DatabaseFixture.Unique("c");
            for (int i = 0; i < 3; i++) bll.Add(NewInfo(batch));
            Assert.Equal(3, bll.GetRecordCount(string.Format("bk_pc='{0}'", batch)));
            // An empty where clause counts the whole table, which holds at least the three rows
            // just added.
            Assert.True(bll.GetRecordCount("") >= 3);
        }

        [Fact]
        public void PageByPage()
        {
            string batch = DatabaseFixture.Unique("p");
            var ids = Enumerable.Range(0, 5).Select(i => bll.Add(NewInfo(batch, "书" + i))).ToList();
            string where = string.Format("bk_pc='{0}'", batch);
            // GetListByPage takes a page number counted from 1 and a page size. With five rows
            // ordered by bk_id and size 2, page 1 holds the first two ids and page 3 holds only
            // the fifth, named 书4.
            var page1 = bll.DataTableToList(bll.GetListByPage(where, "bk_id", 1, 2));
            var page3 = bll.DataTableToList(bll.GetListByPage(where, "bk_id", 3, 2));
            Assert.Equal(ids.Take(2), page1.Select(i => i.bk_id));
            Assert.Equal(ids.Skip(4), page3.Select(i => i.bk_id));
            Assert.Equal("书4", page3[0].bk_name);
        }

        [Fact]
        public void MarcListHoldsEveryRecord()
        {
            var info = NewInfo("marc");
            info.bk_id = bll.Add(info);
            var list = new List<Tb_info>();
            // GetMarcList fills an empty list with every record in the table, so its count matches
            // GetRecordCount with an empty filter.
            bll.GetMarcList(list);
            Assert.Equal(bll.GetRecordCount(""), list.Count);
            Assert.Equal(info.marctext, list.Single(i => i.bk_id == info.bk_id).marctext);
            var kept = new List<Tb_info> { info };
            // A list that already holds an entry ends with that single entry, so GetMarcList does
            // not extend it here.
            bll.GetMarcList(kept);
            Assert.Single(kept);
        }
    }
}
