/*
 * Drives the catalogue services through ServiceCenter.Instance against the fixture's SQL Server
 * database and checks the results in the stored rows. The constructor runs before each test: it
 * points the static connection string at the fixture database and initialises AppConfig from a
 * fresh copy of config.ini. Helper titles and copies get unique ISBNs, classes and barcodes from
 * DatabaseFixture.Unique, so rows left by other tests in the shared database do not match. Results
 * are read back through the BLL list queries or through single-value SQL. The nested BookService
 * class starts the book-data service as a separate process on a loopback port for the remote
 * lookup tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DalsaVo;
using Galdalia.BLL;
using Galdalia.Marc.Model;
using Galdalia.Model;
using Galdalia.Z3950;
using GALDALIA.DBUtility;
using PeldaVan.Config;
using PeldaVan.Service;
using Xunit;

namespace PeldaVan.Tests
{
    /// <summary>
    /// Tests touching static singletons (AppConfig.Instance, MarcMappingConfig.Instance, and here also
    /// DbHelperSQL.connectionString) run alone, after the parallel collections, so that switching the
    /// static connection string to another database never reaches a test of another collection.
    /// </summary>
    [CollectionDefinition("Singletons", DisableParallelization = true)]
    public class SingletonsCollection { }

    /// <summary>
    /// The services part (PeldaVan.Service) as the program calls it through ServiceCenter.Instance:
    /// MARC conversion and export, the setup script, title lookup in the catalogue and on the book-data
    /// service, call numbers and copies. Settings come from AppConfig.init on a temp copy of the shipped
    /// config.ini (the MARC mapping and server list are read from the test output's config/ folder).
    /// </summary>
    [Collection("Singletons")]
    public class ServiceTests : IClassFixture<DatabaseFixture>, IDisposable
    {
        /// <summary>
        /// U+001F is the MARC subfield delimiter. The Record calls use it to write data fields in
        /// the form indicators + SF + code + value.
        /// </summary>
        const string SF = "\u001F";
        readonly DatabaseFixture db;
        /// <summary>
        /// Each test gets its own temp folder, which holds the config copy; Dispose deletes the
        /// folder and everything in it.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "svc-" + Guid.NewGuid().ToString("N"))).FullName;
        readonly Tb_infoBLL infoBll = new Tb_infoBLL();
        readonly Tb_bookstore_BLL bookBll = new Tb_bookstore_BLL();
        /// <summary>
        /// Both properties read the singleton on every use, so all tests share the same service
        /// objects and the AppConfig behind them.
        /// </summary>
        BookFindManagement Finder => ServiceCenter.Instance.findBookService;
        AddBookService Adder => ServiceCenter.Instance.addBookService;

        public ServiceTests(DatabaseFixture db)
        {
            this.db = db;
            // The connection string is set first, so every later database call, including any made
            // during config init, goes to the fixture database.
            DbHelperSQL.connectionString = db.ConnectionString;
            string ini = Path.Combine(dir, "config.ini");
            File.Copy(Path.Combine(ApplicationFilePath.configPath, "config.ini"), ini);
            // init is given the copy in the temp folder, never the shipped file; the test treats
            // an empty returned string as success.
            Assert.Equal("", AppConfig.Instance.init(ini));
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        // ---- helpers ----

        static Tb_info NewInfo(string name = "数据结构") => new Tb_info
        {
            bk_isbn = DatabaseFixture.Unique("978"), bk_name = name, bk_auth = "严蔚敏",
            bk_class = DatabaseFixture.Unique("TP"), prs_nme = "清华大学出版社"
        };

        /// <summary>
        /// Add returns the new row's key, and a non-positive value is failed here so that later
        /// lookups by bk_id cannot silently miss.
        /// </summary>
        Tb_info SavedInfo(string name = "数据结构", string marctext = null, bool suit = false, string seri = null)
        {
            var info = NewInfo(name);
            info.marctext = marctext; info.lb_suit = suit; info.bk_seri = seri;
            info.bk_id = infoBll.Add(info);
            Assert.True(info.bk_id > 0);
            return info;
        }

        /// <summary>A copy as the add-copy screen fills it: the title's fields, then barcode, store and place.</summary>
        static Tb_bookstore NewCopy(Tb_info info, string place, string store = "S01")
        {
            // The barcode is unique per call, so two copies of one title never collide.
            var copy = new Tb_bookstore { barid = DatabaseFixture.Unique("B"), place = place, store = store, batch = "20240101" };
            copy.setTb_info(info);
            return copy;
        }

        /// <summary>A record from (tag, data) pairs; data fields are "ii" + SF + "a..." as in the file.</summary>
        static string Record(params string[] tagAndData)
        {
            // The record gets a default leader, then the fields in argument order. For example,
            // Record("001", "CAL1", "200", "1 " + SF + "aX") gives control field 001 and field 200
            // with indicators '1' and ' ' and subfield a = X.
            var m = new CnMarc();
            m.recordLabel.setDefault();
            for (int i = 0; i < tagAndData.Length; i += 2)
                m.fields.Add(FieldFactory.BuildField(tagAndData[i], tagAndData[i + 1]));
            return m.BuildCnmarc();
        }

        static string Scalar(string sql, params object[] args)
        {
            // Query2 signals a failed query with null, which is asserted. An empty result maps to
            // null so that tests can check that a counter row was never created.
            var dt = DbHelperSQL.Query2(string.Format(sql, args));
            Assert.NotNull(dt);
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0].ToString();
        }

        /// <summary>
        /// Gives null when the subfield is missing, so assertions on absent data read as
        /// Assert.Null or a failed Equal.
        /// </summary>
        static string Sub(CnMarc marc, string tag, string id) => marc.FindSubfield(tag, id)?.data;

        // Read back through GetModelList (DbHelperSQL.Query2).
        Tb_info StoredInfo(int bk_id) => infoBll.GetModelList("bk_id=" + bk_id).SingleOrDefault();
        /// <summary>
        /// The barcode is quoted in the filter because barid is compared as a string.
        /// </summary>
        Tb_bookstore StoredCopy(string barid) => bookBll.GetModelList(string.Format("barid='{0}'", barid)).SingleOrDefault();

        // ---- BookFindManagement: MARC through the mapping ----

        [Fact]
        public void ATitleBecomesACnMarcRecordThroughTheMapping()
        {
            var info = NewInfo();
            // The current id is read first, because info2MarcText with true uses it for field 001
            // and then advances it.
            int recordId = AppConfig.Instance.recordId;
            Finder.info2MarcText(info, true);

            var marc = new CnMarc(info.marctext);
            Assert.False(marc.Erorr);
            // Field 001 is "BC" plus the id padded to eight digits; an id of 42 gives
            // "BC00000042".
            Assert.Equal("BC" + recordId.ToString().PadLeft(8, '0'), marc.Find("001").showData);
            Assert.Equal(info.bk_isbn, Sub(marc, "010", "a"));
            Assert.Equal("数据结构", Sub(marc, "200", "a"));
            Assert.Equal("严蔚敏", Sub(marc, "200", "f"));
            Assert.Equal("清华大学出版社", Sub(marc, "210", "c"));
            Assert.Equal(info.bk_class, Sub(marc, "690", "a"));
            Assert.Null(marc.Find("101"));                         // blank bk_lang: no field
            Assert.Equal(recordId + 1, AppConfig.Instance.recordId);  // each record takes the next id
        }

        [Fact]
        public void ARecordBecomesATitle()
        {
            string text = Record("001", "CAL012345678",
                                 "010", "  " + SF + "a978-7-04-019058-3" + SF + "dCNY39.60",
                                 "200", "1 " + SF + "a数据库系统概论" + SF + "f王珊，萨师煊编著",
                                 "690", "  " + SF + "aTP311.13");
            // bk_lang is mapped but absent from the record; bk_id and bk_py are not mapped; each
            // case is checked below.
            var info = new Tb_info { bk_id = 7, bk_lang = "chi", bk_py = "SJKXTGL" };
            Finder.marc2Info(new CnMarc(text), ref info);

            Assert.Equal("978-7-04-019058-3", info.bk_isbn);
            Assert.Equal("CNY39.60", info.bk_pric);
            Assert.Equal("数据库系统概论", info.bk_name);
            Assert.Equal("王珊，萨师煊编著", info.bk_auth);
            Assert.Equal("TP311.13", info.bk_class);
            Assert.Equal("", info.bk_lang);          // mapped but missing from the record
            Assert.Equal(7, info.bk_id);             // not mapped: kept
            Assert.Equal("SJKXTGL", info.bk_py);
            // The whole record text is kept on the title as well as spread over the mapped
            // columns.
            Assert.Equal(text, info.marctext);
        }

        [Fact]
        public void AStoredRecordTakesTheFilledFieldsAndKeepsTheRest()
        {
            string stored = Record("001", "CAL000000042",
                                   "200", "1 " + SF + "a旧题名" + SF + "f王珊",
                                   "330", "  " + SF + "a本书系统介绍数据库。");
            // The title already holds a stored record with 001, a 200 and an unmapped 330, so
            // info2Marc starts from that record instead of an empty one.
            var info = new Tb_info { bk_name = "新题名", bk_auth = "", marctext = stored };
            int recordId = AppConfig.Instance.recordId;

            var marc = Finder.info2Marc(info, true);

            Assert.Equal("新题名", Sub(marc, "200", "a"));
            Assert.Equal("王珊", Sub(marc, "200", "f"));              // blank bk_auth does not erase
            Assert.Equal("本书系统介绍数据库。", Sub(marc, "330", "a"));  // not in the mapping: kept
            Assert.Equal("CAL000000042", marc.Find("001").showData);
            // The stored record already has 001, so no new id is taken and the counter stays
            // unchanged.
            Assert.Equal(recordId, AppConfig.Instance.recordId);
        }

        [Fact]
        public void TheTemplateHoldsEveryMappedFieldEmpty()
        {
            // The template takes its 001 from the current id; the test does not check whether the
            // counter moves.
            int recordId = AppConfig.Instance.recordId;
            var marc = Finder.getTemplate();
            Assert.Equal("BC" + recordId.ToString().PadLeft(8, '0'), marc.Find("001").showData);
            // Every distinct tag named in the mapping must appear exactly once with all its
            // subfields empty, whichever mapped fields share a tag.
            foreach (var tag in AppConfig.Instance.marcConfig.marcDic.Values.Select(m => m.FieldName).Distinct())
            {
                var field = Assert.Single(marc.FindAll(tag));
                Assert.All(field.subList, s => Assert.Equal("", s.data));
            }
        }

        // ---- BookFindManagement: export ----

        [Fact]
        public void ExportWithoutCopiesGivesEveryRecordAndSavesTheMissingOnes()
        {
            string stored = Record("001", "CAL000000001",
                                   "200", "1 " + SF + "a呐喊" + SF + "f鲁迅",
                                   "330", "  " + SF + "a第一行\r\n第二行");
            var withMarc = SavedInfo("呐喊", stored);
            var without = SavedInfo("彷徨");

            var list = new List<string>();
            // An empty selection list exports every title in the catalogue.
            Finder.getMarcList(list, new List<Tb_info>());

            // The stored 330 holds a CRLF, so the exported line has it replaced by "__". Each
            // record therefore stays on one line of the export.
            Assert.Contains(stored.Replace("\r\n", "__"), list);        // one line each, unmapped 330 kept
            // The title without a record gets one built from its columns and saved, and the
            // exported text matches what was saved.
            string saved = StoredInfo(without.bk_id).marctext;
            Assert.False(string.IsNullOrWhiteSpace(saved));
            Assert.Equal("彷徨", Sub(new CnMarc(saved), "200", "a"));
            Assert.Contains(saved, list);
            Assert.Equal(stored, StoredInfo(withMarc.bk_id).marctext);
        }

        /// <summary>
        /// Each key names a copy property and gives the tag and subfield it is written to: barcode,
        /// call number and location, in that order.
        /// </summary>
        static Dictionary<string, List<string>> Holdings() => new Dictionary<string, List<string>>
        {
            // the export dialog's defaults: 905$b barcode, 905$s call number, 905$a location
            { "id", new List<string> { "905", "b" } },
            { "index", new List<string> { "905", "s" } },
            { "gcd", new List<string> { "905", "a" } },
        };

        [Fact]
        public void ExportWithCopiesPutsEveryCopyInTheChosenField()
        {
            // The stored record already has a 905 with an old barcode, which the export must
            // replace rather than extend.
            string stored = Record("001", "CAL000000002",
                                   "200", "1 " + SF + "a朝花夕拾",
                                   "330", "  " + SF + "a回忆性散文集",
                                   "905", "  " + SF + "bOLD1");
            var info = SavedInfo("朝花夕拾", stored);
            var c1 = NewCopy(info, "I210/1", "S01");
            var c2 = NewCopy(info, "I210/1", "S02");
            Assert.True(bookBll.Add(c1));
            Assert.True(bookBll.Add(c2));

            var list = new List<string>();
            var selected = new List<Tb_info> { StoredInfo(info.bk_id) };
            Finder.getMarcListWith905(list, selected, Holdings());

            var marc = new CnMarc(Assert.Single(list));
            var f905 = Assert.Single(marc.FindAll("905"));
            // One 905 holds all copies. Each copy adds its barcode, call number and location
            // subfields in the order of the Holdings entries, and the copies follow their insert
            // order.
            Assert.Equal(new[] { "b" + c1.barid, "sI210/1", "aS01", "b" + c2.barid, "sI210/1", "aS02" },
                         f905.subList.Select(s => s.id + s.data));
            Assert.Equal("回忆性散文集", Sub(marc, "330", "a"));
            // The copy data goes only into the exported text; the database record is unchanged.
            Assert.Equal(stored, StoredInfo(info.bk_id).marctext);   // stored record untouched
        }

        [Fact]
        public void ExportingAllWithCopiesGroupsCopiesByTitle()
        {
            string stored = Record("001", "CAL000000003",
                                   "200", "1 " + SF + "a野草",
                                   "330", "  " + SF + "a散文诗集");
            var withMarc = SavedInfo("野草", stored);
            var without = SavedInfo("故事新编");
            var c1 = NewCopy(withMarc, "I210/2"); var c2 = NewCopy(withMarc, "I210/2"); var c3 = NewCopy(without, "I210/3");
            Assert.True(bookBll.Add(c1) && bookBll.Add(c2) && bookBll.Add(c3));

            var list = new List<string>();
            // An empty selection again means every title, and the copies are matched to their
            // titles by bk_id.
            Finder.getMarcListWith905(list, new List<Tb_info>(), Holdings());

            var records = list.Select(r => new CnMarc(r)).ToList();
            var yecao = Assert.Single(records, r => Sub(r, "200", "a") == "野草");
            // Both lists are sorted because the order of copies in an all-titles export is not
            // fixed by this test.
            Assert.Equal(new[] { c1.barid, c2.barid }.OrderBy(s => s), yecao.Find("905").FindAll("b").Select(s => s.data).OrderBy(s => s));
            Assert.Equal("散文诗集", Sub(yecao, "330", "a"));                  // built from the stored record, not from the columns
            var gushi = Assert.Single(records, r => Sub(r, "200", "a") == "故事新编");
            Assert.Equal(c3.barid, Sub(gushi, "905", "b"));

            Assert.Equal(stored, StoredInfo(withMarc.bk_id).marctext);      // a stored record is not rewritten
            var saved = new CnMarc(StoredInfo(without.bk_id).marctext);    // a missing one is saved, without copies
            Assert.Equal("故事新编", Sub(saved, "200", "a"));
            // The record saved for the title without one is built from its columns alone, without
            // the copy field added for export.
            Assert.Null(saved.Find("905"));
        }

        // ---- BookFindManagement: setup script, series titles ----

        [Fact]
        public void TheSetupScriptRunsOnAnEmptyDatabase()
        {
            string server = Environment.GetEnvironmentVariable("PELDAVAN_SQL");
            // The database name is unique and new, and the server comes from the PELDAVAN_SQL
            // environment variable. The setup script therefore runs against an empty database,
            // never the fixture's.
            DbHelperSQL.connectionString = string.Format("Data Source={0};Initial Catalog={1};User ID=sa;Password=sa", server, DatabaseFixture.Unique("PeldaVanInit_"));
            try
            {
                // After init both tables can be queried and tb_info has no rows, so the script
                // creates the schema without seeding titles.
                Assert.True(Finder.init());
                var dt = DbHelperSQL.Query2("select bk_id, marctext, lb_suit from tb_info");
                Assert.NotNull(dt);
                Assert.Equal(0, dt.Rows.Count);
                Assert.NotNull(DbHelperSQL.Query2("select barid from tb_bookstore"));
            }
            finally
            {
                // The finally block restores the fixture database even when an assertion fails, so
                // later tests in this class still reach it.
                DbHelperSQL.connectionString = db.ConnectionString;
            }
        }

        [Fact]
        public void SeriesTitlesAreListedOnce()
        {
            // Unique series names keep series from other tests out of the count.
            string seri = DatabaseFixture.Unique("丛书"), unflagged = DatabaseFixture.Unique("丛书");
            SavedInfo("第一卷", suit: true, seri: seri);
            SavedInfo("第二卷", suit: true, seri: seri);
            SavedInfo("单行本", suit: false, seri: unflagged);

            // Two flagged titles share one series name and must give one entry. A title not
            // flagged lb_suit must not add its series at all.
            var names = Finder.getCongBianList().Select(c => c.name).ToList();
            Assert.Equal(1, names.Count(n => n == seri));
            Assert.DoesNotContain(unflagged, names);
        }

        // ---- DBFindBook ----

        [Fact]
        public void TheCatalogueFindsATitleByIsbnOrEan13()
        {
            var info = NewInfo();
            // Both ISBN and EAN-13 are unique, so exactly one catalogue row can match either.
            info.bk_ean13 = DatabaseFixture.Unique("979");
            info.bk_id = infoBll.Add(info);

            var books = new List<Tb_info>();
            // The same list is passed to all three lookups; the Single and Empty checks show that
            // each call replaces its contents. The spaces and line break around the ISBN are
            // trimmed before matching.
            Finder.dbFindBook.findBook(" " + info.bk_isbn + "\r\n", books);   // as typed in the ISBN box
            Assert.Equal(info.bk_id, Assert.Single(books).bk_id);
            Finder.dbFindBook.findBook(info.bk_ean13, books);
            Assert.Equal("数据结构", Assert.Single(books).bk_name);
            Finder.dbFindBook.findBook(DatabaseFixture.Unique("978"), books);
            Assert.Empty(books);
        }

        // ---- BcFindBook_Json against the book-data stand-in ----

        [Fact]
        public void ABookSentToTheServiceIsFoundByIsbnAndByTitle()
        {
            using (var service = new BookService())
            {
                // The current server is pointed at the local process, so updateBook and findBook
                // talk to it and not to a configured remote service.
                AppConfig.Instance.z3950Config.currentServer = new Z3950ServerModel { ServerIp = service.Url };
                var info = NewInfo("鲁迅全集");
                info.bk_ean13 = DatabaseFixture.Unique("979");
                Finder.z3950.updateBook(info);

                var found = new List<Tb_info>();
                Finder.z3950.findBook(info.bk_isbn, found);
                var hit = Assert.Single(found);
                Assert.Equal("鲁迅全集", hit.bk_name);
                Assert.Equal(info.bk_class, hit.bk_class);

                // With searchBytitle set, the same findBook call treats its argument as a title
                // instead of an ISBN.
                AppConfig.Instance.searchBytitle = true;
                // The list is cleared by hand before the second lookup, so any hit comes from the
                // title search alone.
                found.Clear();
                Finder.z3950.findBook("鲁迅全集", found);
                Assert.Equal(info.bk_isbn, Assert.Single(found).bk_isbn);
            }
        }

        [Fact]
        public void TestingTellsARunningServiceFromAStoppedOne()
        {
            Z3950ServerModel server;
            using (var service = new BookService())
            {
                server = new Z3950ServerModel { ServerIp = service.Url };
                // testing is true while the process answers and false once Dispose has stopped it
                // on the same port.
                Assert.True(Finder.z3950.testing(server));
            }
            Assert.False(Finder.z3950.testing(server));
        }

        /// <summary>
        /// stubs/BookService (built by tests/run.sh) on a free loopback port, stopped on Dispose.
        /// </summary>
        sealed class BookService : IDisposable
        {
            /// <summary>
            /// The child process runs the service DLL; the port is fixed for the life of the object
            /// and makes up Url.
            /// </summary>
            readonly Process process;
            readonly int port;

            public string Url => "http://127.0.0.1:" + port;

            public BookService()
            {
                string root = AppDomain.CurrentDomain.BaseDirectory;
                // Walks up from the test output folder until the folder holding the solution file
                // is found; root becomes null if it reaches the top without finding it.
                while (root != null && !File.Exists(Path.Combine(root, "PeldaVan.sln")))
                    root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
                Assert.NotNull(root);
                string dll = Path.Combine(root, "stubs", "BookService", "bin", "Release", "net10.0", "BookService.dll");
                // The service must already be built in Release; the message gives the build
                // command.
                Assert.True(File.Exists(dll), dll + " is missing: dotnet build stubs/BookService/BookService.csproj -c Release");

                // Binding port 0 lets the OS choose a free loopback port. The listener is stopped
                // at once so the child can bind that port.
                var l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();

                var psi = new ProcessStartInfo("dotnet", $"\"{dll}\" --port {port}")
                {
                    UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, CreateNoWindow = true
                };
                process = Process.Start(psi);
                // Output and error are redirected and read in the background with empty handlers,
                // so the child never blocks on a full pipe.
                process.OutputDataReceived += (s, e) => { };
                process.ErrorDataReceived += (s, e) => { };
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                // Polls every 100 ms for up to 20 seconds. If the process exits or the time runs
                // out, it is stopped and the constructor throws, so a test never runs against a
                // service that is not listening.
                var until = DateTime.Now.AddSeconds(20);
                while (!Listening())
                {
                    if (process.HasExited || DateTime.Now > until)
                    {
                        Dispose();
                        throw new InvalidOperationException("the book-data stand-in did not start on port " + port);
                    }
                    Thread.Sleep(100);
                }
            }

            bool Listening()
            {
                try
                {
                    // A completed TCP connect counts as listening; a refused connection raises
                    // SocketException and counts as not ready.
                    using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, port); return true; }
                }
                catch (SocketException) { return false; }
            }

            public void Dispose()
            {
                try
                {
                    // Kills the process if it is still running and waits up to five seconds for it
                    // to exit. InvalidOperationException, which Process throws when it has no
                    // running process to act on, is ignored so Dispose always reaches the final
                    // release.
                    if (!process.HasExited) { process.Kill(); process.WaitForExit(5000); }
                }
                catch (InvalidOperationException) { }
                process.Dispose();
            }
        }

        // ---- AddBookService ----

        [Fact]
        public void ACallNumberIsProposedByIndexTypeAndByLocation()
        {
            var info = SavedInfo();
            // IndexType is first left as read from the config copy; an empty place means no call
            // number is proposed.
            Assert.Equal("", Adder.getaAddBookInfo(info).place);           // IndexType 0: no proposal

            AppConfig.Instance.IndexType = 2;
            var book = Adder.getaAddBookInfo(info);
            // With IndexType 2 the proposal is the class, a slash and the class counter. Proposing
            // creates the library-wide counter row holding 1.
            Assert.Equal(info.bk_class + "/1", book.place);
            Assert.Equal(info.bk_id, book.bk_id);
            Assert.Equal("1", Scalar("select sn_max from tb_tp_sn where tp_nme='{0}'", info.bk_class));

            // Naming location S07 gives its own counter row, also at 1, so a location does not
            // follow the library-wide counter.
            Assert.Equal(info.bk_class + "/1", Adder.getaAddBookInfo(info, "S07").place);
            Assert.Equal("1", Scalar("select sn_max from tb_store_sn where tp_nme='{0}' and store='S07'", info.bk_class));
        }

        [Fact]
        public void AnExistingCopyGivesItsPlaceLibraryWideButOnlyInItsOwnLocation()
        {
            AppConfig.Instance.IndexType = 2;
            var info = SavedInfo();
            // The copy is inserted directly, so no counter moves; only its place matters here.
            Assert.True(bookBll.Add(NewCopy(info, "I247/9", "S01")));

            Assert.Equal("I247/9", Adder.getaAddBookInfo(info).place);
            Assert.Equal("I247/9", Adder.getaAddBookInfo(info, "S01").place);
            // The existing copy's place is reused library-wide and in its own location S01. In
            // S02, which holds no copy, a fresh number starts at 1.
            Assert.Equal(info.bk_class + "/1", Adder.getaAddBookInfo(info, "S02").place);
        }

        [Fact]
        public void AddingCopiesAdvancesTheCountersOnlyForATitlesFirstCopy()
        {
            AppConfig.Instance.IndexType = 2;
            var info = SavedInfo();
            var copy = Adder.getaAddBookInfo(info);
            copy.barid = DatabaseFixture.Unique("B"); copy.store = "S01"; copy.batch = "20240101"; copy.zj_mny = 2.5m;
            // AddBook returns an empty string on success. Adding the title's first copy moves the
            // class counter from the proposed 1 to 2, so the counter holds the next free number.
            Assert.Equal("", Adder.AddBook(copy));
            Assert.Equal("2", Scalar("select sn_max from tb_tp_sn where tp_nme='{0}'", info.bk_class));
            var got = StoredCopy(copy.barid);
            Assert.Equal(info.bk_class + "/1", got.place);
            Assert.True(got.status);
            Assert.Equal(2.5m, got.zj_mny);
            // The stored copy is active, keeps its amount and carries the fixed user name the
            // service writes.
            Assert.Equal("编目系统", got.user_id);

            var second = Adder.getaAddBookInfo(info);
            second.barid = DatabaseFixture.Unique("B"); second.store = "S01";
            Assert.Equal("", Adder.AddBook(second));
            // The second copy is proposed the first copy's place and leaves the counter at 2,
            // since only a title's first copy takes a number.
            Assert.Equal(info.bk_class + "/1", StoredCopy(second.barid).place);
            Assert.Equal("2", Scalar("select sn_max from tb_tp_sn where tp_nme='{0}'", info.bk_class));

            // per-location counters
            AppConfig.Instance.zchInStore = true;
            var other = SavedInfo();
            var inStore = Adder.getaAddBookInfo(other, "S05");
            inStore.barid = DatabaseFixture.Unique("B"); inStore.store = "S05";
            Assert.Equal("", Adder.AddBook(inStore));
            // With zchInStore set, the counter is kept per location: S05's row advances to 2 and
            // no library-wide row is created for this class.
            Assert.Equal("2", Scalar("select sn_max from tb_store_sn where tp_nme='{0}' and store='S05'", other.bk_class));
            Assert.Null(Scalar("select sn_max from tb_tp_sn where tp_nme='{0}'", other.bk_class));
            // the title's first copy in another location advances that location's counter
            var elsewhere = Adder.getaAddBookInfo(other, "S06");
            elsewhere.barid = DatabaseFixture.Unique("B"); elsewhere.store = "S06";
            Assert.Equal("", Adder.AddBook(elsewhere));
            Assert.Equal("2", Scalar("select sn_max from tb_store_sn where tp_nme='{0}' and store='S06'", other.bk_class));
        }

        [Fact]
        public void ASeriesNumbersItsVolumesAfterItsFirstCallNumber()
        {
            AppConfig.Instance.IndexType = 2;
            string seri = DatabaseFixture.Unique("丛书");
            var vol1 = SavedInfo("第一卷", suit: true, seri: seri);
            var copy1 = Adder.getaAddBookInfo(vol1);
            // A series volume's call number adds a colon and the volume number; the first volume
            // gets class/1:1.
            Assert.Equal(vol1.bk_class + "/1:1", copy1.place);
            copy1.barid = DatabaseFixture.Unique("B"); copy1.store = "S01";
            Assert.Equal("", Adder.AddBook(copy1));

            var vol2 = SavedInfo("第二卷", suit: true, seri: seri);
            // Only the in-memory title takes the first volume's class; its stored row keeps its
            // own.
            vol2.bk_class = vol1.bk_class;
            var copy2 = Adder.getaAddBookInfo(vol2);
            // The second volume reuses the series' call number /1 and takes volume 2.
            Assert.Equal(vol1.bk_class + "/1:2", copy2.place);
            copy2.barid = DatabaseFixture.Unique("B"); copy2.store = "S01";
            Assert.Equal("", Adder.AddBook(copy2));
            // After two volumes the series counter holds 3, the next volume number.
            Assert.Equal("3", Scalar("select sn_max from tb_tp_sn_suit where suit_nme='{0}'", seri));
        }

        [Fact]
        public void ASeriesIsNumberedInEachLocationOnItsOwn()
        {
            AppConfig.Instance.IndexType = 2;
            AppConfig.Instance.zchInStore = true;
            string seri = DatabaseFixture.Unique("丛书");
            var vol1 = SavedInfo("第一卷", suit: true, seri: seri);
            var copy1 = Adder.getaAddBookInfo(vol1, "S01");
            Assert.Equal(vol1.bk_class + "/1:1", copy1.place);
            copy1.barid = DatabaseFixture.Unique("B"); copy1.store = "S01";
            Assert.Equal("", Adder.AddBook(copy1));

            var vol2 = SavedInfo("第二卷", suit: true, seri: seri);
            // In S01 the second volume follows the series' first call number, built from the first
            // volume's class, even though its own class differs. S02 has no copy of the series, so
            // numbering starts there from the volume's own class at volume 1.
            Assert.Equal(vol1.bk_class + "/1:2", Adder.getaAddBookInfo(vol2, "S01").place);
            Assert.Equal(vol2.bk_class + "/1:1", Adder.getaAddBookInfo(vol2, "S02").place);
            // Only one volume was added in S01; proposing the second does not advance that
            // location's series counter, which stays at 2.
            Assert.Equal("2", Scalar("select sn_max from tb_store_sn_suit where suit_nme='{0}' and store='S01'", seri));
        }

        [Fact]
        public void AddingACopyIsRefusedWithAReason()
        {
            var info = SavedInfo();
            var copy = NewCopy(info, "I247/1");
            Assert.Equal("", Adder.AddBook(copy));
            // Adding the same barcode again is refused with a message that begins with the
            // barcode.
            Assert.Equal(copy.barid + "已经被使用！", Adder.AddBook(copy));

            // No title has int.MaxValue as its id, so this copy points at no stored title.
            var unknown = NewCopy(new Tb_info { bk_id = int.MaxValue }, "I247/1");
            Assert.Equal("找不到书籍", Adder.AddBook(unknown));

            // A title flagged as a series but with no series name is refused, even though its call
            // number has a colon.
            var noSeries = NewCopy(SavedInfo(suit: true), "I247/1:1");
            Assert.Equal("套装书找不到丛编题", Adder.AddBook(noSeries));

            // A series title with a name but a call number without a colon is refused, and the
            // refused copy is not stored.
            var noColon = NewCopy(SavedInfo(suit: true, seri: DatabaseFixture.Unique("丛书")), "I247/1");
            Assert.Equal("套装书的索取号不包含:号！", Adder.AddBook(noColon));
            Assert.Null(StoredCopy(noColon.barid));
        }

        [Fact]
        public void TheNextBarcodeKeepsItsWidth()
        {
            // The numeric tail is incremented and padded to its old width: 00099 becomes 00100
            // behind the same prefix.
            Assert.Equal("A00100", Adder.GetNextTagId("A00099"));
        }

        [Fact]
        public void ChangingACopyCarriesANewBarcodeIntoTheLoanTables()
        {
            var info = SavedInfo();
            var copy = NewCopy(info, "I247/1");
            copy.zj_mny = 3m;
            Assert.True(bookBll.Add(copy));
            // The other id is a unique reader id, so the inserted loan rows can be found again
            // after the barcode changes.
            string old = copy.barid, other = DatabaseFixture.Unique("R");
            DbHelperSQL.ExecuteSql(string.Format("insert into tb_borrowed(logname,rd_id,zl_id,zl_kind) values('借书','{1}','{0}',1)", old, other));
            DbHelperSQL.ExecuteSql(string.Format("insert into tb_borrowed(logname,rd_id,zl_id,zl_kind) values('借刊','{1}','{0}',2)", old, other));
            DbHelperSQL.ExecuteSql(string.Format("insert into tb_borrowpre(zl_id,zl_kind,rd_id) values('{0}',1,'{1}')", old, other));
            DbHelperSQL.ExecuteSql(string.Format("insert into tb_account(zl_id,zl_kind) values('{0}',1)", old));

            // The barcode, place and state change; setting the amount to null tests that an update
            // without an amount keeps the stored one.
            copy.barid = DatabaseFixture.Unique("B"); copy.place = "I247/2"; copy.state = 2; copy.zj_mny = null;
            Assert.Equal("", Adder.updateBook(copy, old));

            // The row under the old barcode is gone, so updateBook renames the copy rather than
            // adding a second row.
            Assert.Null(StoredCopy(old));
            var got = StoredCopy(copy.barid);
            Assert.Equal("I247/2", got.place);
            Assert.Equal(2, got.state);
            Assert.Equal(3m, got.zj_mny);                     // no new amount: the stored one stays
            // Only the zl_kind 1 loan row follows the new barcode; the zl_kind 2 row keeps the old
            // one. The reservation row and the account row also take the new barcode.
            Assert.Equal(copy.barid, Scalar("select zl_id from tb_borrowed where rd_id='{0}' and zl_kind=1", other));
            Assert.Equal(old, Scalar("select zl_id from tb_borrowed where rd_id='{0}' and zl_kind=2", other));
            Assert.Equal(copy.barid, Scalar("select zl_id from tb_borrowpre where rd_id='{0}'", other));
            Assert.Equal("1", Scalar("select count(*) from tb_account where zl_id='{0}'", copy.barid));
        }

        [Fact]
        public void ChangingACopyIsRefusedForATakenOrUnknownBarcode()
        {
            var info = SavedInfo();
            var a = NewCopy(info, "I247/1"); var b = NewCopy(info, "I247/1");
            Assert.True(bookBll.Add(a) && bookBll.Add(b));
            string aBarid = a.barid;
            // Copy a is given b's barcode, so the update would make two rows share one barcode.
            a.barid = b.barid; a.place = "I247/5";
            Assert.Equal(string.Format("编码{0}已经被使用！", b.barid), Adder.updateBook(a, aBarid));
            // The refused update leaves a's stored row exactly as it was.
            Assert.Equal("I247/1", StoredCopy(aBarid).place);

            string missing = DatabaseFixture.Unique("B");
            // An old barcode that matches no stored copy is refused with a message naming that
            // barcode.
            Assert.Equal(string.Format("找不到编码为{0}的书籍！", missing), Adder.updateBook(a, missing));
        }

        [Fact]
        public void AListOfChangedAndNewCopiesIsSavedTogether()
        {
            var info = SavedInfo();
            var kept = NewCopy(info, "I247/1");
            Assert.True(bookBll.Add(kept));
            string old = kept.barid;
            // The dictionary key is the stored barcode and the value is the new state of that
            // copy; the list holds copies to insert.
            var changed = new Tb_bookstore { bk_id = info.bk_id, barid = DatabaseFixture.Unique("B"), place = "I247/3", store = "S02", state = 1 };
            var added = new Tb_bookstore { bk_id = info.bk_id, barid = DatabaseFixture.Unique("B"), place = "I247/3", store = "S02", batch = "20240202" };

            // Both parts are saved in one call: the old barcode disappears, the changed copy moves
            // to S02 and the new copy is stored.
            Assert.True(Adder.saveList(new Dictionary<string, Tb_bookstore> { { old, changed } }, new List<Tb_bookstore> { added }));
            Assert.Null(StoredCopy(old));
            Assert.Equal("S02", StoredCopy(changed.barid).store);
            Assert.Equal("20240202", StoredCopy(added.barid).batch);

            // a duplicate barcode fails the whole list
            var again = new Tb_bookstore { bk_id = info.bk_id, barid = changed.barid, place = "I247/9" };
            var renamed = new Tb_bookstore { bk_id = info.bk_id, barid = DatabaseFixture.Unique("B"), place = "I247/9" };
            // The new copy reuses a barcode that is already taken, so the call fails. The rename
            // in the same call is not kept either, because the copy under added.barid still
            // exists.
            Assert.False(Adder.saveList(new Dictionary<string, Tb_bookstore> { { added.barid, renamed } }, new List<Tb_bookstore> { again }));
            Assert.NotNull(StoredCopy(added.barid));

            // A call with nothing to change or add returns false.
            Assert.False(Adder.saveList(new Dictionary<string, Tb_bookstore>(), new List<Tb_bookstore>()));
        }
    }
}
