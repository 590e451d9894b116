/*
 * Tests CnMarc parsing and rebuilding of a sample CNMARC record, and the MARC field mapping kept
 * by MarcMappingConfig. Tests write MarcMappingUsed.xml into their own temp folder and call init
 * on the shared instance to load it and the record encoding. They then parse a record, or edit the
 * mapping and read the saved XML back through SavedKeys. Dispose removes the folder after each
 * test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Galdalia.Marc;
using Galdalia.Marc.Model;
using Xunit;

namespace PeldaVan.Tests
{
    /// <summary>
    /// CNMARC records (GB2312) and the MARC field mapping. Both go through the static
    /// MarcMappingConfig.Instance (the record builder reads its encoding), so they share one collection.
    /// </summary>
    [Collection("Singletons")]
    public class MarcTests : IDisposable
    {
        /// <summary>
        /// Field terminator, subfield delimiter and record terminator of ISO 2709, the structure
        /// CNMARC records use.
        /// </summary>
        const string FS = "\u001E", SF = "\u001F", RS = "\u001D";

        // Lengths and offsets in the directory are GB2312 bytes: 200 holds 37 bytes in 25 characters.
        const string Record =
            "00225nam0 2200085   450 " +
            "001001300000" + "010003200013" + "200003700045" + "225003100082" + "461002600113" + FS +
            "CAL012345678" + FS +
            "  " + SF + "a978-7-04-019058-3" + SF + "dCNY39.60" + FS +
            "1 " + SF + "a数据库系统概论" + SF + "f王珊，萨师煊编著" + FS +
            "2 " + SF + "a普通高等教育国家级规划教材" + FS +
            " 0" + SF + "12001 " + SF + "a计算机科学丛书" + FS + RS;

        /// <summary>
        /// xUnit makes one class instance per test, so every test gets its own folder and mapping
        /// file.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "marc-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        void WriteMapping(string xml)
        {
            File.WriteAllText(Path.Combine(dir, "MarcMappingUsed.xml"), xml, new UTF8Encoding(false));
        }

        static MarcFieldMapping Mapping(string name, string field, string sub, string column)
        {
            return new MarcFieldMapping { MappingFieldName = name, FieldName = field, SubFieldName = sub, DBFieldName = column };
        }

        string[] SavedKeys()
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(dir, "MarcMappingUsed.xml"));
            // Each saved entry becomes name=field+subfield, so one array compare checks both
            // content and order in the file.
            return doc.GetElementsByTagName("MarcFieldMapping").Cast<XmlElement>()
                .Select(e => e.GetAttribute("MappingFieldName") + "=" + e.GetAttribute("FieldName") + e.GetAttribute("SubFieldName"))
                .ToArray();
        }

        [Fact]
        public void RecordIsParsedAndRebuiltByteForByte()
        {
            WriteMapping("<MarcFieldMappingList/>");
            Assert.True(MarcMappingConfig.Instance.init(dir)); // no config.ini: GB2312

            var marc = new CnMarc(Record);

            Assert.False(marc.Erorr);
            Assert.Equal(new[] { "001", "010", "200", "225", "461" }, marc.fields.Select(f => f.Tag));
            Assert.Equal("CAL012345678", marc.Find("001").showData);
            Assert.Equal("CNY39.60", marc.FindSubfield("010", "d").data);
            Assert.Equal("王珊，萨师煊编著", marc.FindSubfield("200", "f").data);
            // Subfield 1 of 461 embeds a whole field, tag 200 with indicators and its own
            // subfield, and FindSubfield returns it all up to the field terminator.
            Assert.Equal("2001 " + SF + "a计算机科学丛书", marc.FindSubfield("461", "1").data);
            Assert.Equal(RecordStatus.新记录, marc.recordStatus);

            // Comparing GB2312 bytes checks that rebuilt directory lengths and offsets count
            // bytes, not characters; the leader's first five digits, 00225, give the total.
            string rebuilt = marc.BuildCnmarc();
            Encoding gb = Encoding.GetEncoding("GB2312");
            Assert.Equal(gb.GetBytes(Record), gb.GetBytes(rebuilt));
            Assert.Equal(225, gb.GetByteCount(rebuilt));
        }

        [Fact]
        public void WrongBaseAddressFallsBackToTheFirstFieldSeparator()
        {
            WriteMapping("<MarcFieldMappingList/>");
            Assert.True(MarcMappingConfig.Instance.init(dir));

            // The real base address is 24 leader + 5 * 12 directory + 1 terminator = 85; with it
            // zeroed the parser must find the data from the first field terminator, and the
            // rebuild writes 00085 back.
            var marc = new CnMarc(Record.Replace("2200085", "2200000"));

            Assert.False(marc.Erorr);
            Assert.Equal(5, marc.fields.Count);
            Assert.Equal(Record, marc.BuildCnmarc()); // the rebuilt leader has the right address again
        }

        [Fact]
        public void ShortRecordsAreKeptEmptyAndBrokenOnesDropped()
        {
            // 36 characters keep the 24-character leader and one 12-character directory entry, but
            // no field data.
            string shortRecord = Record.Substring(0, 36);
            // the directory still lists 461, but its data is gone
            string broken = Record.Substring(0, Record.IndexOf(" 0" + SF + "1", StringComparison.Ordinal)) + RS;
            // The placeholder is gone afterwards, so getCnMarc refills the list instead of
            // appending.
            var list = new List<CnMarc> { new CnMarc() };

            // False signals that a record failed; the broken one is dropped while the short one is
            // kept with no fields.
            Assert.False(MarcService.getCnMarc(new List<string> { Record, broken, shortRecord }, list));

            Assert.True(new CnMarc(broken).Erorr);
            Assert.Equal(2, list.Count);
            Assert.Equal(5, list[0].fields.Count);
            Assert.False(list[1].Erorr);
            Assert.Empty(list[1].fields);
            Assert.Equal(shortRecord, list[1].strMarcstring);
        }

        [Fact]
        public void MappingIsAddedDeletedAndSavedRefusingDuplicates()
        {
            WriteMapping("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<MarcFieldMappingList>\n" +
                "  <MarcFieldMapping MappingFieldName=\"ISBN\" FieldName=\"010\" SubFieldName=\"a\" DBFieldName=\"bk_isbn\" />\n" +
                "  <MarcFieldMapping MappingFieldName=\"题名\" FieldName=\"200\" SubFieldName=\"a\" DBFieldName=\"bk_name\" />\n" +
                "  <MarcFieldMapping MappingFieldName=\"正题名\" FieldName=\"200\" SubFieldName=\"a\" DBFieldName=\"bk_subname\" />\n" +
                "</MarcFieldMappingList>\n");
            var config = MarcMappingConfig.Instance;

            Assert.True(config.init(dir));
            Assert.Equal("GB2312", config.MarcEncoding);
            // Keys are field plus subfield, and 正题名 repeats 200a, so only two keys load.
            Assert.Equal(new[] { "010a", "200a" }, config.marcDic.Keys);
            Assert.Equal("题名", config.marcDic["200a"].MappingFieldName); // the first of a repeated key wins

            // add refuses a mapping whose key or MappingFieldName is already used, and each
            // accepted change is written straight back to the file, as SavedKeys shows.
            Assert.True(config.add(Mapping("责任者", "200", "f", "bk_auth")));
            Assert.False(config.add(Mapping("国际标准书号", "010", "a", "bk_isbn"))); // key taken
            Assert.False(config.add(Mapping("ISBN", "010", "z", "bk_isbn")));        // name taken
            Assert.Equal(new[] { "ISBN=010a", "题名=200a", "责任者=200f" }, SavedKeys());

            // delete matches on field and subfield only, so empty name and column still remove the
            // ISBN entry.
            Assert.True(config.delete(Mapping("", "010", "a", "")));
            Assert.Equal(new[] { "题名=200a", "责任者=200f" }, SavedKeys());
            Assert.Equal(new[] { "200a", "200f" }, config.marcDic.Keys.OrderBy(k => k));
        }

        [Fact]
        public void MappingFileThatCannotBeReadOrSavedIsRefused()
        {
            var config = MarcMappingConfig.Instance;
            Assert.False(config.init(dir)); // no MarcMappingUsed.xml
            Assert.Empty(config.marcDic);

            // entries without the list element: read, but never saved
            WriteMapping("<Mappings><MarcFieldMapping MappingFieldName=\"ISBN\" FieldName=\"010\" SubFieldName=\"a\" DBFieldName=\"bk_isbn\" /></Mappings>");
            Assert.True(config.init(dir));
            // The save fails and add returns false, and the dictionary is left as it was.
            Assert.False(config.add(Mapping("题名", "200", "a", "bk_name")));
            Assert.Equal(new[] { "010a" }, config.marcDic.Keys);
        }
    }
}
