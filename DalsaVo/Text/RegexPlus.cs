using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DalsaVo.Text
{
    /// <summary>
    /// 正则与文本处理
    /// </summary>
    public static class RegexPlus
    {
        private const string chineseDigits = "零一二三四五六七八九";

        /// <summary>
        /// 阿拉伯数字逐位替换成中文数字
        /// </summary>
        public static string numToChinese(string text)
        {
            return Regex.Replace(text ?? "", "[0-9]", m => chineseDigits[m.Value[0] - '0'].ToString());
        }

        /// <summary>
        /// 是否只含字母与数字
        /// </summary>
        public static bool checkRegularLetters(string text)
        {
            return Regex.IsMatch(text ?? "", "^[A-Za-z0-9]+$");
        }

        /// <summary>
        /// 从查询字符串 a=1&amp;b=2 读取键值
        /// </summary>
        public static void getKeyValueFromText(string text, Dictionary<string, string> kv)
        {
            foreach (string pair in (text ?? "").Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int idx = pair.IndexOf('=');
                string key = Uri.UnescapeDataString((idx < 0 ? pair : pair.Substring(0, idx)).Replace('+', ' '));
                kv[key] = idx < 0 ? "" : Uri.UnescapeDataString(pair.Substring(idx + 1).Replace('+', ' '));
            }
        }
    }
}
