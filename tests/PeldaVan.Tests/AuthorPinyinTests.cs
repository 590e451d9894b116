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

        [Fact]
        public void TitleInitialsKeepLettersAndDigits()
        {
            Assert.Equal("CYYCXSJD2BABOOK", PinYinConverter.GetFirst("C语言程序设计（第2版）: A Book!"));
        }
    }
}
