using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ICSharpCode.SharpZipLib.BZip2;

namespace DalsaVo
{
    /// <summary>
    /// 汉字转拼音。读音取自 Unicode Unihan 的 kMandarin 与 kHanyuPinyin（Unihan_Readings.txt.bz2），
    /// 去掉声调只留 a-z，ü 写作 v（lv、nv）。全拼为小写，首字母为大写。
    /// </summary>
    public static class PinYinConverter
    {
        private static readonly object locker = new object();
        private static Dictionary<char, string[]> readings;

        /// <summary>
        /// Unihan 读音文件：config.ini 的 [Pinyin] unihanFile
        /// </summary>
        private static string UnihanFile
        {
            get { return IniFileHelper.GetString("Pinyin", "unihanFile", "/usr/share/unicode/Unihan_Readings.txt.bz2", Path.Combine(ApplicationFilePath.configPath, "config.ini")); }
        }

        /// <summary>
        /// 是否汉字（CJK 统一汉字、扩展A、兼容汉字）
        /// </summary>
        private static bool IsChinese(char c)
        {
            return (c >= 0x3400 && c <= 0x4DBF) || (c >= 0x4E00 && c <= 0x9FFF) || (c >= 0xF900 && c <= 0xFAFF);
        }

        /// <summary>
        /// 一个字的全部读音（常用读音在前），无读音时为空数组
        /// </summary>
        internal static string[] GetAll(char c)
        {
            string[] r;
            return Readings.TryGetValue(c, out r) ? r : new string[0];
        }

        /// <summary>
        /// 去掉除中文和英文以外的字符
        /// </summary>
        public static string removeOtherStr(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text ?? "")
            {
                if (IsChinese(c) || (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z')) sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 一个字的拼音（小写，常用读音）；非汉字原样（字母为小写），无读音的汉字原样返回
        /// </summary>
        public static string Get(char c)
        {
            string[] r = GetAll(c);
            return r.Length > 0 ? r[0] : char.ToLowerInvariant(c).ToString();
        }

        /// <summary>
        /// 字串的拼音：各字拼音相连
        /// </summary>
        public static string Get(string text)
        {
            return string.Concat((text ?? "").Select(c => Get(c)));
        }

        /// <summary>
        /// 首字母（大写）：汉字取读音首字母，英文字母与数字保留（全角转半角），其他字符略去
        /// </summary>
        public static string GetFirst(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in text ?? "")
            {
                char c = ch >= '\uFF01' && ch <= '\uFF5E' ? (char)(ch - 0xFEE0) : ch;
                string[] r = GetAll(c);
                if (r.Length > 0) sb.Append(char.ToUpperInvariant(r[0][0]));
                else if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9')) sb.Append(char.ToUpperInvariant(c));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 读音表，首次使用时读入一次；文件不存在时为空表
        /// </summary>
        private static Dictionary<char, string[]> Readings
        {
            get
            {
                lock (locker)
                {
                    if (readings == null) readings = load(UnihanFile);
                    return readings;
                }
            }
        }

        /// <summary>
        /// 读 Unihan_Readings（.bz2 或文本）：只取 BMP 汉字的 kMandarin（在前）与 kHanyuPinyin
        /// </summary>
        private static Dictionary<char, string[]> load(string file)
        {
            Dictionary<char, List<string>> mandarin = new Dictionary<char, List<string>>(), hanyu = new Dictionary<char, List<string>>();
            Dictionary<string, string> plain = new Dictionary<string, string>();
            if (!File.Exists(file))
            {
                Logger.Error("拼音读音文件不存在：{0}", file);
                return new Dictionary<char, string[]>();
            }
            using (Stream fs = File.OpenRead(file))
            using (Stream s = file.EndsWith(".bz2", StringComparison.OrdinalIgnoreCase) ? new BZip2InputStream(fs) : fs)
            using (StreamReader reader = new StreamReader(s, Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // U+XXXX<TAB>kField<TAB>value; code points above U+FFFF (6 hex digits) are skipped.
                    int tab = line.IndexOf('\t');
                    if (tab != 6 || !line.StartsWith("U+", StringComparison.Ordinal)) continue;
                    Dictionary<char, List<string>> target;
                    if (string.CompareOrdinal(line, 7, "kMandarin\t", 0, 10) == 0) target = mandarin;
                    else if (string.CompareOrdinal(line, 7, "kHanyuPinyin\t", 0, 13) == 0) target = hanyu;
                    else continue;
                    char c = (char)Convert.ToInt32(line.Substring(2, 4), 16);
                    List<string> list;
                    if (!target.TryGetValue(c, out list)) target[c] = list = new List<string>();
                    // kMandarin: "lè" or "zhōng zhòng"; kHanyuPinyin: "10028.100:zhōng,zhòng 80023.290:…"
                    foreach (string item in line.Substring(line.IndexOf('\t', 7) + 1).Split(' '))
                    {
                        foreach (string toned in item.Substring(item.IndexOf(':') + 1).Split(','))
                        {
                            string p;
                            if (!plain.TryGetValue(toned, out p)) plain[toned] = p = removeTone(toned);
                            if (p.Length > 0 && !list.Contains(p)) list.Add(p);
                        }
                    }
                }
            }
            Dictionary<char, string[]> result = new Dictionary<char, string[]>();
            foreach (var kv in mandarin) result[kv.Key] = kv.Value.ToArray();
            foreach (var kv in hanyu)
            {
                string[] m;
                result[kv.Key] = result.TryGetValue(kv.Key, out m) ? m.Concat(kv.Value).Distinct().ToArray() : kv.Value.ToArray();
            }
            return result;
        }

        /// <summary>
        /// 去声调：zhōng → zhong，lǜ → lv，ế → e，ḿ → m
        /// </summary>
        private static string removeTone(string toned)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in toned.Normalize(NormalizationForm.FormD).ToLowerInvariant())
            {
                if (c >= 'a' && c <= 'z') sb.Append(c);
                else if (c == '\u0308' && sb.Length > 0 && sb[sb.Length - 1] == 'u') sb[sb.Length - 1] = 'v';
            }
            return sb.ToString();
        }
    }
}
