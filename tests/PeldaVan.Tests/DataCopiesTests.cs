/*
 * Exercises Tb_bookstore_BLL, which stores copies of a title under a barcode (barid) and reads
 * them back joined with their catalogue record. Most tests first save a title through Tb_infoBLL
 * with SavedInfo. They then attach a copy to it with NewCopy, so the copy's bk_id refers to a real
 * row before Add. Queries are narrowed by a fresh batch value. The assertions check both copy
 * fields and title fields such as bk_name and lb_suit that come from the join.
 */
using System;
using System.Linq;
using Galdalia.BLL;
using Galdalia.Model;
using Xunit;

namespace PeldaVan.Tests
{
    /// <summary>Copies (tb_bookstore joined with tb_info) through Tb_bookstore_BLL.</summary>
    [Collection("Database")]
    public class DataCopiesTests
    {
        readonly Tb_bookstore_BLL bll = new Tb_bookstore_BLL();
        readonly Tb_infoBLL infoBll = new Tb_infoBLL();

        Tb_info NewInfo(string name) =>
            new Tb_info { bk_isbn = DatabaseFixture.Unique("978"), bk_name = name, bk_auth = "鲁迅", bk_class = "I210", lb_suit = true };

        Tb_bookstore NewCopy(Tb_info info, string batch)
        {
            // barid is the key that GetModel, Exists and Delete look copies up by, so each copy
            // gets a fresh one. setTb_info links the copy to the title, and the later bk_id checks
            // depend on that link.
            var copy = new Tb_bookstore { barid = DatabaseFixture.Unique("B"), place = "I210/12", store = "S01", status = true, batch = batch, ipt_tme = new DateTime(2021, 1, 2, 3, 4, 5), user_id = "admin" };
            copy.setTb_info(info);
            return copy;
        }

        Tb_info SavedInfo(string name = "呐喊")
        {
            var info = NewInfo(name);
            // The title must be saved first so its generated bk_id is known before a copy refers
            // to it.
            info.bk_id = infoBll.Add(info);
            return info;
        }

        [Fact]
        public void AddStoresTheCopyWithItsTitle()
        {
            var copy = NewCopy(SavedInfo(), "add");
            copy.zj_mny = 1.5m;
            Assert.True(bll.Add(copy));
            var got = bll.GetModel(copy.barid);
            Assert.Equal(copy.bk_id, got.bk_id);
            Assert.Equal("I210/12", got.place);
            Assert.True(got.status);
            Assert.Equal(1.5m, got.zj_mny);
            Assert.Null(got.del_time);
            // Adding the same barid a second time is expected to return false, not to throw.
            Assert.False(bll.Add(copy));   // same barcode again
        }

        [Fact]
        public void UpdateChangesTheCopy()
        {
            var copy = NewCopy(SavedInfo(), "upd");
            bll.Add(copy);
            // getState turns the label into the stored state value and stateString turns it back,
            // so the round trip yields the same label.
            copy.place = "I210/13"; copy.state = copy.getState("不外借");
            Assert.True(bll.Update(copy));
            var got = bll.GetModel(copy.barid);
            Assert.Equal("I210/13", got.place);
            Assert.Equal("不外借", got.stateString);
        }

        [Fact]
        public void DeleteRemovesTheCopy()
        {
            var copy = NewCopy(SavedInfo(), "del");
            bll.Add(copy);
            Assert.True(bll.Delete(copy.barid));
            Assert.False(bll.Exists(copy.barid));
            Assert.Null(bll.GetModel(copy.barid));
        }

        [Fact]
        public void ListJoinsTheTitles()
        {
            string batch = DatabaseFixture.Unique("l");
            var info = SavedInfo("彷徨");
            bll.Add(NewCopy(info, batch));
            bll.Add(NewCopy(info, batch));
            var list = bll.GetModelList(string.Format("batch='{0}'", batch));
            Assert.Equal(2, list.Count);
            Assert.All(list, c => { Assert.Equal("彷徨", c.bk_name); Assert.Equal(info.bk_id, c.bk_id); Assert.True(c.lb_suit); });
            // getTb_info gives the title of a listed copy, here the one joined by bk_id.
            Assert.Equal("彷徨", list[0].getTb_info().bk_name);
        }

        [Fact]
        public void CountByWhereClause()
        {
            string batch = DatabaseFixture.Unique("c");
            var info = SavedInfo();
            for (int i = 0; i < 3; i++) bll.Add(NewCopy(info, batch));
            Assert.Equal(3, bll.GetRecordCount(string.Format("batch='{0}'", batch)));
        }

        [Fact]
        public void PageByPage()
        {
            string batch = DatabaseFixture.Unique("p");
            var info = SavedInfo("朝花夕拾");
            // Barcodes are the batch plus an index, so sorting by barid gives insertion order:
            // batch0, batch1, batch2. Page 1 of size 2 then holds the first two and page 2 holds
            // the third.
            var barids = Enumerable.Range(0, 3).Select(i => { var c = NewCopy(info, batch); c.barid = batch + i; bll.Add(c); return c.barid; }).ToList();
            string where = string.Format("batch='{0}'", batch);
            var page1 = bll.GetModelListByPage(where, "barid", 1, 2);
            var page2 = bll.GetModelListByPage(where, "barid", 2, 2);
            Assert.Equal(barids.Take(2), page1.Select(c => c.barid));
            Assert.Equal(barids.Skip(2), page2.Select(c => c.barid));
            Assert.Equal("朝花夕拾", page2[0].bk_name);
            // With an empty order field the page comes back in reverse insertion order, with all
            // three barcodes last first.
            Assert.Equal(barids.AsEnumerable().Reverse(), bll.GetModelListByPage(where, "", 1, 3).Select(c => c.barid));
        }

        [Fact]
        public void AllInfoListHoldsTitlesWithAndWithoutCopies()
        {
            var held = SavedInfo("故事新编");
            var bare = SavedInfo("野草");
            var copy = NewCopy(held, "all");
            bll.Add(copy);
            // Titles with a copy appear with that copy's barid. Titles without a copy still
            // appear, with an empty-string barid rather than null.
            var all = bll.GetAllInfoList();
            Assert.Equal(copy.barid, Assert.Single(all, c => c.bk_id == held.bk_id).barid);
            var without = Assert.Single(all, c => c.bk_id == bare.bk_id);
            Assert.Equal("野草", without.bk_name);
            Assert.Equal("", without.barid);
        }
    }
}
