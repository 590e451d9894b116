/*
 * Tests TransTarget.initTabel by building title and copy tables in a separate source database,
 * describing the column mappings in grids shaped like the ones SqlImportStep2 builds, and then
 * checking both the returned message and the imported rows. A successful import returns an empty
 * string, and a refused one returns a message naming the table and column. The source tables use
 * fresh names on every call, so several imports can run against the same source database.
 */
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using GALDALIA.DBUtility;
using Galdalia.BLL;
using PeldaVan.UnionCatalogUI;
using Xunit;

namespace PeldaVan.Tests
{
    /// <summary>
    /// SQL import (SqlImportStep2 → TransTarget): titles and copies from another database's tables, mapped
    /// in the two grids as SqlImportStep2 lays them out, into tb_info and tb_bookstore.
    /// </summary>
    [Collection("Database")]
    public class SqlImportTests
    {
        readonly string source;

        public SqlImportTests()
        {
            // Keeps the server and credentials from DbHelperSQL.connectionString and changes only
            // the initial catalog, to a unique name with the prefix "PeldaVanSrc_".
            source = new SqlConnectionStringBuilder(DbHelperSQL.connectionString) { InitialCatalog = DatabaseFixture.Unique("PeldaVanSrc_") }.ToString();
        }

        /// <summary>A grid like SqlImportStep2's: target column (Tag), source column, unique, not null[, mapping key].</summary>
        static DataGridView Grid(bool withKey, params object[][] rows)
        {
            // With AllowUserToAddRows off, the grid has no trailing blank row that could be read
            // as a mapping.
            var grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add(new DataGridViewTextBoxColumn());
            grid.Columns.Add(new DataGridViewTextBoxColumn());
            grid.Columns.Add(new DataGridViewCheckBoxColumn());
            grid.Columns.Add(new DataGridViewCheckBoxColumn());
            // Only the title grid gets the fifth column, which marks the key that links copies to
            // titles.
            if (withKey) grid.Columns.Add(new DataGridViewCheckBoxColumn());
            foreach (var r in rows)
            {
                var cells = grid.Rows[grid.Rows.Add()].Cells;
                // The target column name goes in cell 0's Tag, and the remaining items fill Values
                // from cell 1 on. For example, { "bk_isbn", "isbn", true, false, true } maps
                // source isbn to bk_isbn as unique, nullable, and the key.
                cells[0].Tag = r[0];
                for (int i = 1; i < r.Length; i++) cells[i].Value = r[i];
            }
            return grid;
        }

        /// <summary>Source tables of titles "isbn|title" and copies "isbn|barcode|place", imported by tran.</summary>
        string Import(TransTarget tran, string[] titles, string[] copies)
        {
            // Unique names let the repeated Import calls in one test each create new tables.
            string infoTable = DatabaseFixture.Unique("src_info"), bookTable = DatabaseFixture.Unique("src_book");
            using (var conn = new SqlConnection(source))
            {
                conn.Open();
                // Values are bound as @p0, @p1 and so on, so a title with an apostrophe, such as
                // "O'Reilly 的书", inserts without any quoting.
                void run(string sql, params string[] values)
                {
                    using (var cmd = new SqlCommand(sql, conn))
                    {
                        for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                        cmd.ExecuteNonQuery();
                    }
                }
                // Table names are concatenated into the SQL because identifiers cannot be
                // parameters.
                run("create table " + infoTable + " (isbn nvarchar(50), title nvarchar(200))");
                run("create table " + bookTable + " (isbn nvarchar(50), barcode nvarchar(50), place nvarchar(50), store nvarchar(50))");
                foreach (var t in titles.Select(s => s.Split('|')))
                    run("insert into " + infoTable + " values(@p0,@p1)", t);
                foreach (var c in copies.Select(s => s.Split('|')))
                    run("insert into " + bookTable + " values(@p0,@p1,@p2,'S01')", c);
            }
            // Source isbn feeds both bk_isbn (the key) in the title grid and TransTarget.boodId in
            // the copy grid, which is how each copy finds its title.
            var info = Grid(true, new object[] { "bk_isbn", "isbn", true, false, true }, new object[] { "bk_name", "title", false, true, false });
            var book = Grid(false, new object[] { TransTarget.boodId, "isbn", true, false }, new object[] { "barid", "barcode", true, true },
                new object[] { "place", "place", false, true }, new object[] { "store", "store", false, true });
            return tran.initTabel(source, false, info, book, infoTable, bookTable);
        }

        [Fact]
        public void TitlesAndTheirCopiesAreImportedAndRepeatedUniqueValuesRefused()
        {
            // Unique values keep these rows from colliding with ones left by earlier runs.
            string isbn1 = DatabaseFixture.Unique("978"), isbn2 = DatabaseFixture.Unique("978"), b = DatabaseFixture.Unique("B");
            var tran = new TransTarget();

            Assert.Equal("", Import(tran, new[] { isbn1 + "|O'Reilly 的书", isbn2 + "|第二本" },
                new[] { isbn1 + "|" + b + "1|I/1", isbn1 + "|" + b + "2|I/1", isbn2 + "|" + b + "3|I/2" }));
            var title = new Tb_infoBLL().GetModelList(string.Format("bk_isbn='{0}'", isbn1)).Single();
            Assert.Equal("O'Reilly 的书", title.bk_name);
            var copies = new Tb_bookstore_BLL().GetModelList(string.Format("barid like '{0}%'", b));
            // Stripping the prefix b leaves the two copies of isbn1 with barcodes "1" and "2". The
            // third copy, b3, belongs to isbn2.
            Assert.Equal(new[] { "1", "2" }, copies.Where(c => c.bk_id == title.bk_id).Select(c => c.barid.Substring(b.Length)).OrderBy(s => s));
            // All three copies share the barcode prefix b, so the like filter finds exactly this
            // import's copies.
            Assert.Equal(3, copies.Count);

            // the same import run again (a second initTabel) with a barcode repeated after distinct ones
            string isbn3 = DatabaseFixture.Unique("978");
            Assert.Equal("典藏表：列名'barid'的值为唯一值，但是映射实际值重复！", Import(tran, new[] { isbn3 + "|三" },
                new[] { isbn3 + "|" + b + "4|I/3", isbn3 + "|" + b + "5|I/3", isbn3 + "|" + b + "5|I/3" }));
            // a unique title value repeated after distinct ones, and one already in the catalogue
            Assert.Equal("编目表：列名'bk_isbn'的值为唯一值，但是映射实际值重复！", Import(tran, new[] { isbn3 + "|三", "x|四", "x|五" }, new string[0]));
            // isbn2 was already imported by the first run. This message names the source column
            // isbn and reports a clash with the existing data.
            Assert.Equal("编目表：列名'isbn'的值为唯一值，但是映射实际值与原数据库里的数据重复！", Import(tran, new[] { isbn3 + "|三", isbn2 + "|第二本" }, new string[0]));
        }
    }
}
