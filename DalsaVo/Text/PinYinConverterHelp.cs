using System.Collections.Generic;
using System.Linq;

namespace DalsaVo.Text
{
    /// <summary>
    /// 一个名字的拼音组合：FirstPingYin[i] 是 TotalPingYin[i] 的首字母
    /// </summary>
    public class PingYinModel
    {
        /// <summary>
        /// 首字母组合（大写），互不相同
        /// </summary>
        public List<string> FirstPingYin { get; set; } = new List<string>();

        /// <summary>
        /// 全拼（小写，字间空格），与 FirstPingYin 同序
        /// </summary>
        public List<string> TotalPingYin { get; set; } = new List<string>();
    }

    /// <summary>
    /// 多音字拼音组合
    /// </summary>
    public static class PinYinConverterHelp
    {
        /// <summary>
        /// 名字的全部读音组合。每个汉字取其全部读音（常用读音在前），连续的英文字母或数字算一个词；
        /// 其他字符与无读音的字略去。首字母相同的组合只留第一个，所以第一项是各字常用读音的组合。
        /// </summary>
        public static PingYinModel GetTotalPingYin(string name)
        {
            List<string[]> words = new List<string[]>();
            string text = name ?? "";
            for (int i = 0; i < text.Length; i++)
            {
                int j = i;
                while (j < text.Length && text[j] < 128 && char.IsLetterOrDigit(text[j])) j++;
                if (j > i)
                {
                    words.Add(new[] { text.Substring(i, j - i).ToLowerInvariant() });
                    i = j - 1;
                }
                else if (PinYinConverter.GetAll(text[i]).Length > 0) words.Add(PinYinConverter.GetAll(text[i]));
            }

            PingYinModel model = new PingYinModel();
            if (words.Count == 0) return model;
            // Keyed by the initials so far: a later combination with the same initials is dropped at
            // each step, which keeps the list short and leaves the first-seen full pinyin.
            List<KeyValuePair<string, string>> combos = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("", "") };
            foreach (string[] options in words)
            {
                combos = combos.SelectMany(c => options.Select(o => new KeyValuePair<string, string>(
                        c.Key + char.ToUpperInvariant(o[0]), c.Value.Length == 0 ? o : c.Value + " " + o)))
                    .GroupBy(c => c.Key).Select(g => g.First()).ToList();
            }
            model.FirstPingYin = combos.Select(c => c.Key).ToList();
            model.TotalPingYin = combos.Select(c => c.Value).ToList();
            return model;
        }
    }
}
