/*
 * Checks that Sip2Config and CommonConfig fall back to defaults when the INI file has nothing for
 * them, write each assigned setting to the file, and read it back in a new instance. The
 * constructor points the shared AppConfig.Instance.configFileName at a config.ini inside a new
 * temp directory, and Dispose restores the old name and deletes that directory. Because the
 * singleton is changed, the class joins the "Singletons" xUnit collection, so these tests do not
 * run in parallel with other tests in that collection.
 */
using System;
using System.IO;
using DalsaVo;
using DalsaVo.Log;
using GALDALIA.Workstaion.Config;
using Xunit;

namespace PeldaVan.Tests
{
    /// <summary>
    /// The workstation INI: [SIP2] through Sip2Config and [common] through ConfigFileBase (CommonConfig),
    /// both at AppConfig.Instance.configFileName, pointed here at a temp file for each test.
    /// </summary>
    [Collection("Singletons")]
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format (32 hex digits, no hyphens) gives each test instance its own
        /// directory, since xUnit builds a new class instance for every test.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ini-" + Guid.NewGuid().ToString("N"))).FullName;
        readonly string savedFileName = AppConfig.Instance.configFileName;
        readonly string file;

        public SettingsTests()
        {
            file = Path.Combine(dir, "config.ini");
            // Only the directory exists at this point, so a test that writes nothing sees an
            // absent file and therefore defaults.
            SetConfigFileName(file);
        }

        public void Dispose()
        {
            SetConfigFileName(savedFileName);
            // The recursive delete also removes the config.ini that the setters wrote.
            Directory.Delete(dir, true);
        }

        // The setter is private: the program always uses {configPath}/config.ini.
        static void SetConfigFileName(string name)
        {
            // The public getter is found through reflection, and SetValue still reaches the
            // private setter.
            typeof(AppConfig).GetProperty(nameof(AppConfig.configFileName)).SetValue(AppConfig.Instance, name);
        }

        [Fact]
        public void Sip2SettingsHaveDefaultsAndAreWrittenBack()
        {
            // No file has been written yet, so every value asserted below comes from Sip2Config's
            // defaults.
            var sip = new Sip2Config();
            Assert.Equal("00001", sip.location);
            Assert.Equal(2000, sip.sip2Port);
            Assert.Equal("UTF-8", sip.sip2Code);
            Assert.Equal('|', sip.SpliteChar);
            Assert.True(sip.PatronPassword);
            Assert.False(sip.IsSendIDCardPicture);
            Assert.Equal(SIP2Type.BCSIP2, sip.sip2Type);

            sip.sip2Ip = "192.168.1.20";
            sip.sip2Port = 6001;
            sip.sip2Code = "GB2312"; // written as sip2Code, read as sip2code
            sip.SpliteChar = '#';
            sip.sip2Type = SIP2Type.TCSIP2;
            sip.PatronPassword = false;

            var again = new Sip2Config();
            Assert.Equal("192.168.1.20", again.sip2Ip);
            Assert.Equal(6001, again.sip2Port);
            Assert.Equal("GB2312", again.sip2Code);
            Assert.Equal('#', again.SpliteChar);
            Assert.Equal(SIP2Type.TCSIP2, again.sip2Type);
            Assert.False(again.PatronPassword);
        }

        [Fact]
        public void Sip2FlagsAreTrueOnlyForOneAndASeparatorMustBeOneCharacter()
        {
            // Only "1" reads as true. Here "2" gives false and "1" gives true, and the non-numeric
            // port falls back to the default 2000.
            File.WriteAllText(file, "[SIP2]\npatronPassword=2\nsecondAuth=1\nport=abc\n");
            var sip = new Sip2Config();
            Assert.False(sip.PatronPassword);
            Assert.True(sip.secondAuth);
            Assert.Equal(2000, sip.sip2Port);

            // A two-character separator makes the constructor throw instead of falling back to the
            // default '|'.
            File.AppendAllText(file, "spliteChar=||\n");
            Assert.Throws<FormatException>(() => new Sip2Config());
        }

        [Fact]
        public void CommonSettingsHaveDefaultsAndAreWrittenBackWithTheConnectionEncrypted()
        {
            var common = AppConfig.Instance.commonConfig;
            // init rereads the singleton from the redirected, still empty file, so values left by
            // earlier tests do not leak into this one.
            common.init(AppConfig.Instance.configFileName);
            Assert.Equal(LogLevel.Info, common.logLevel);
            Assert.Equal("", common.softName);
            Assert.Equal("", common.ConnectionString);
            Assert.False(common.devMode);
            Assert.Equal(DateTime.MinValue, common.registeDate);

            const string db = "Data Source=127.0.0.1,14330;Initial Catalog=PeldaVan;User ID=sa;Password=密码";
            common.ConnectionString = db;
            common.softName = "北创联合编目系统";
            common.devMode = true;
            common.regitsterCode = "ABCD-1234";
            common.registeDate = new DateTime(2024, 3, 5, 14, 30, 0);

            string text = File.ReadAllText(file);
            Assert.Contains("[common]", text);
            Assert.DoesNotContain("127.0.0.1,14330", text);
            // The registration code is stored under the key zhucema.
            Assert.Contains("zhucema=ABCD-1234", text);

            // A separate instance that reads only the file shows the values were persisted, not
            // just kept in the singleton.
            var again = new CommonConfig();
            again.init(file);
            Assert.Equal(db, again.ConnectionString);
            Assert.Equal("北创联合编目系统", again.softName);
            Assert.True(again.devMode);
            Assert.Equal("ABCD-1234", again.regitsterCode);
            Assert.Equal(new DateTime(2024, 3, 5), again.registeDate); // the time of day is not kept
        }

        [Fact]
        public void RegistrationCheckRefusesAnUnregisteredCopyAndAWrongCode()
        {
            // as MainForm.checkReg calls it
            var common = AppConfig.Instance.commonConfig;
            // The file is empty, so after init registeDate is DateTime.MinValue.
            common.init(file);
            common.machineCode = PCSystem.GetMNum();
            common.regitsterCode = "9999";
            Assert.Equal("请先注册", common.checkRegister("peldaVanxx", common.machineCode, common.regitsterCode)); // no registration date

            common.registeDate = DateTime.Today;
            // The date set above is written to the file and reread here, so the check gets past
            // the missing-date message and rejects the code itself.
            common.init(file);
            Assert.Equal("错误的注册码", common.checkRegister("peldaVanxx", common.machineCode, common.regitsterCode));
            // register turns down the wrong code with the same message as checkRegister.
            Assert.Equal("错误的注册码", common.register("peldaVanxx", common.machineCode, "9999_PELDAVAN"));
        }
    }
}
