/*
 * Tests the shared key=value reader. Each test writes a temp file, loads it through the static
 * instance, reads and changes values, then compares the file line by line. The instance keeps
 * whatever was loaded last, so every test loads its own file before using it.
 */
using System;
using System.IO;
using DalsaVo.Configuration;
using Xunit;

namespace PeldaVan.Tests
{
    /// <summary>
    /// key=value files through the static PropertiesConfigUtil.Instance (tests of one class run one at a time).
    /// </summary>
    public class PropertiesTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own file name.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), "props-" + Guid.NewGuid().ToString("N") + ".properties");

        public void Dispose()
        {
            // File.Delete does not throw when the file is absent, so a test that never wrote the
            // file still disposes cleanly.
            File.Delete(file);
        }

        [Fact]
        public void PropertiesAreLoadedChangedAndSavedInPlace()
        {
            // The server value holds '=' and '?', and the file has a comment line and a blank
            // line; all of these must come back unchanged after the rewrite checked below.
            File.WriteAllLines(file, new[] { "# 书目服务", "server=http://127.0.0.1:8080/getBook.ashx?title=0", "", "name=图书馆", "timeout=5" });
            var props = PropertiesConfigUtil.Instance;
            props.loadFile(file);

            Assert.Equal("http://127.0.0.1:8080/getBook.ashx?title=0", props.getValue("server")); // split at the first '='
            Assert.Equal("图书馆", props.getValue("name"));
            Assert.True(props.setValue("timeout", "10"));
            Assert.False(props.setValue("retries", "3")); // unknown keys are not added

            // setValue rewrites the file at once. Only the timeout line differs, and the refused
            // key added no line.
            Assert.Equal(new[] { "# 书目服务", "server=http://127.0.0.1:8080/getBook.ashx?title=0", "", "name=图书馆", "timeout=10" }, File.ReadAllLines(file));
            props.loadFile(file);
            Assert.Equal("10", props.getValue("timeout"));
        }

        [Fact]
        public void RepeatedKeyKeepsTheFirstValueAndItsLineOnSave()
        {
            // The line with an empty key and the second "a" line test how duplicate and keyless
            // entries are treated on load and on save.
            File.WriteAllLines(file, new[] { "a=1", "=orphan", "a=2", "b=3" });
            var props = PropertiesConfigUtil.Instance;
            props.loadFile(file);
            Assert.Equal("1", props.getValue("a"));

            // Saving b leaves both "a" lines and the keyless line in place, so the rewrite edits
            // the matching line rather than dumping the loaded keys.
            Assert.True(props.setValue("b", "4"));
            Assert.Equal(new[] { "a=1", "=orphan", "a=2", "b=4" }, File.ReadAllLines(file));

            // Loading a file that does not exist leaves no keys from the earlier load, and a
            // missing key reads as an empty string.
            props.loadFile(file + ".missing");
            Assert.Equal("", props.getValue("a"));
        }
    }
}
