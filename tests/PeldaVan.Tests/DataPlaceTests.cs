/*
 * Round-trips Tb_place rows through Bll_Tb_place against the shared test database. Each test
 * builds a row with a fresh id through NewPlace, writes it with Add, then reads it back with
 * GetModel, GetModelList or Exists to check what was stored.
 */
using Galdalia.BLL;
using Galdalia.Model;
using Xunit;

namespace PeldaVan.Tests
{
    /// <summary>Locations 馆藏地 (tb_place) through Bll_Tb_place.</summary>
    [Collection("Database")]
    public class DataPlaceTests
    {
        readonly Bll_Tb_place bll = new Bll_Tb_place();

        /// <summary>
        /// Every call draws a new id from DatabaseFixture.Unique, so tests sharing one database
        /// never collide; the fixed gcd, oth and share values are what the assertions compare
        /// against.
        /// </summary>
        Tb_place NewPlace() => new Tb_place { id = DatabaseFixture.Unique("P"), gcd = "总馆", oth = "一楼", share = true };

        [Fact]
        public void AddStoresTheLocation()
        {
            var place = NewPlace();
            bll.Add(place);
            var got = bll.GetModel(place.id);
            Assert.Equal("总馆", got.gcd);
            Assert.Equal("一楼", got.oth);
            Assert.True(got.share);
        }

        [Fact]
        public void UpdateChangesTheLocation()
        {
            var place = NewPlace();
            bll.Add(place);
            place.gcd = "分馆"; place.share = false;
            Assert.True(bll.Update(place));
            var got = bll.GetModel(place.id);
            Assert.Equal("分馆", got.gcd);
            Assert.False(got.share);
        }

        [Fact]
        public void DeleteRemovesTheLocation()
        {
            var place = NewPlace();
            bll.Add(place);
            Assert.True(bll.Delete(place.id));
            Assert.False(bll.Exists(place.id));
        }

        [Fact]
        public void ListByWhereClause()
        {
            var place = NewPlace();
            // A null oth is expected to come back as an empty string from the filtered lookup
            // below.
            place.oth = null;
            bll.Add(place);
            var got = Assert.Single(bll.GetModelList(string.Format("id='{0}'", place.id)));
            Assert.Equal("总馆", got.gcd);
            Assert.Equal("", got.oth);
            // An empty where clause lists every row, so this one is found among rows left by other
            // tests.
            Assert.Contains(bll.GetModelList(""), p => p.id == place.id);
        }
    }
}
