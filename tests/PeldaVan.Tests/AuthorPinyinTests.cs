using System.Linq;
using DalsaVo;
using PeldaVan.Model;
using Xunit;

namespace PeldaVan.Tests
{
    /// <summary>
    /// Author marks from the pinyin initials of an author's name; readings come from the Unihan file
    /// of Debian's unicode-data package.
    /// </summary>
    public class AuthorPinyinTests
    {
        [Theory]
        [InlineData("曾国藩著", "CGF|ZGF", "ceng guo fan|zeng guo fan")] // role word dropped; 曾 is polyphonic
        [InlineData("吕布", "LB", "lv bu")]                                 // ü is written v
        [InlineData("张3李四王五", "ZSLS", "zhang san li si")]                // digit read as 三, cut at four characters
        public void AuthorMarksFromPinyinInitials(string author, string marks, string totals)
        {
            var list = AuthorUtil.Instance.getPinyinSP(author);
            Assert.Equal(marks.Split('|'), list.Select(p => p.value));
            Assert.Equal(totals.Split('|'), list.Select(p => p.total));
        }

        /// <summary>
        /// Author numbers from the author table (py.auth is not shipped, so the table is filled here): the
        /// surname's entries are ordered by their third character, and the second name's initial picks the
        /// last entry at or below it.
        /// </summary>
        [Fact]
        public void AuthorNumberIsTakenFromTheTableForEachNameAlone()
        {
            var table = AuthorUtil.Instance.authList;
            table.Add(new AuthorInfo { hanzi = "张", pinyin = "zhang", pinyinWithSD = "zhang1", SPChar = "B", num = 10 });
            table.Add(new AuthorInfo { hanzi = "张", pinyin = "zhang", pinyinWithSD = "zhang1", SPChar = "M", num = 20 });
            try
            {
                Assert.Single(table.Distinct()); // one reading
                Assert.Equal("Z20", AuthorUtil.Instance.getPinyinNum("张三").Single().value);
                Assert.Equal("Z10", AuthorUtil.Instance.getPinyinNum("张丽").Single().value);
                Assert.Null(AuthorUtil.Instance.getPinyinNum("张爱").Single().value); // A is below every entry
            }
            finally
            {
                table.Clear();
            }
        }

        [Fact]
        public void TitleInitialsKeepLettersAndDigits()
        {
            Assert.Equal("CYYCXSJD2BABOOK", PinYinConverter.GetFirst("C语言程序设计（第2版）: A Book!"));
        }
    }
}
