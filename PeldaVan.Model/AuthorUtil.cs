/*
 * Turns an author's name into candidate pinyin readings and author numbers, using a table loaded
 * from a decrypted data file. init must run first: it reads the file, decodes it as GB2312 and
 * fills authList, the one table every lookup reads. getPinyinNum cleans the name with
 * getRightName, finds the longest leading part of it that appears in the table, and keeps one
 * entry per distinct pinyin. It then lets getSecocndNum work out each entry's number from the
 * characters that follow, through getSecocndNum_1 and getSecondNum_2. The class is used through
 * the single Instance, so all callers share the same list and the zzh values written into its
 * entries.
 */
namespace PeldaVan.Model
{
    using DalsaVo;
    using DalsaVo.Text;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// 著者工具类
    /// </summary>
    public class AuthorUtil
    {
        /// <summary>
        /// 著者数据文件
        /// </summary>
        private string fileName = Path.Combine(DalsaVo.ApplicationFilePath.txtPath, "py.auth");

        // 实例化。
        public static readonly AuthorUtil Instance = new AuthorUtil();

        // 将著者中删除的字符。
        public string[] removed = new string[] { "编写", "编著", "编辑", "选编", "主编", "原著", "合著", "编", "著", "译" };

        /// <summary>
        /// Private, so Instance is the only object; the list stays empty until init loads it.
        /// </summary>
        private AuthorUtil()
        {
            authList = new List<AuthorInfo>();
        }

        /// <summary>
        /// 著者列表
        /// </summary>
        public List<AuthorInfo> authList { get; private set; }

        /// <summary>
        /// 把数据导入列表
        /// </summary>
        /// <param name="text">字符集数据</param>
        private void initList(string text)
        {
            // Clearing first means a repeated init replaces the table rather than appending to it.
            authList.Clear();
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Records are separated by CRLF only; empty or blank lines, such as one after a
                // final CRLF, are skipped below.
                string[] lines = text.Split(new String[] { "\r\n" }, StringSplitOptions.None);
                foreach (string line in lines)
                {
                    if (string.IsNullOrWhiteSpace(line)) continue;
                    // Each line needs six comma-separated fields in this order: hanzi, pinyin,
                    // toned pinyin, SPChar, num and num2. Fewer fields throw
                    // IndexOutOfRangeException and a non-integer number throws FormatException,
                    // leaving the list filled only up to that line.
                    string[] items = line.Split(',');
                    AuthorInfo info = new AuthorInfo();
                    info.hanzi = items[0];
                    info.pinyin = items[1];
                    info.pinyinWithSD = items[2];
                    info.SPChar = items[3];
                    info.num = int.Parse(items[4]);
                    info.num2 = int.Parse(items[5]);
                    authList.Add(info);
                }
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public string init()
        {
            // Returns an empty string on success and a message when the file is missing; in that
            // case authList keeps whatever it held before.
            if (File.Exists(fileName))
            {
                // 读取著者文件，并解密
                byte[] data = File.ReadAllBytes(fileName);
                DalsaVo.SecurityCode sc = new DalsaVo.SecurityCode();
                sc.Salt = "SALT_PLACEHOLDER";
                sc.SecretKey = "SECRET_KEY_PLACEHOLDER";
                // The decrypted bytes, not the raw file bytes, are what get decoded as GB2312 text
                // below.
                byte[] results = sc.Decrypt(data, 0, data.Length);

                // 分析数据，并导入著者列表
                initList(Encoding.GetEncoding("GB2312").GetString(results));
            }
            else
            {
                return "著者拼音文件不存在！";
            }
            return string.Empty;
        }

        /// <summary>
        /// 按著者获取 著者关联对象
        /// </summary>
        /// <param name="text">著者名</param>
        /// <returns>著者关联</returns>
        public List<AuthorInfo> getAuth(string text)
        {
            // Matches the whole hanzi string exactly and returns the same AuthorInfo objects held
            // in authList, so later writes to zzh land in the shared table.
            return authList.Where(t => t.hanzi.Equals(text)).Select(t => t).ToList();
        }

        /// <summary>
        /// 取正确的著者名
        /// </summary>
        public string getRightName(string text)
        {
            // The result may end up empty if nothing Chinese or English is left; getPinyinNum then
            // finds no match and returns an empty list.
            text = text.Trim();
            foreach (string r in removed)
            {
                // The length check runs before every suffix, so once a strip brings the text to
                // three characters or fewer, nothing more is removed. Longer suffixes come first
                // in removed: for 李四五编著 (five characters) 编著 is stripped to give 李四五, and the
                // later 著 check fails because the length is now 3.
                if (text.Length > 3 && text.EndsWith(r))
                {
                    text = text.Substring(0, text.Length - r.Length);
                }
            }
            // 中国共产党 -- 中共，中国人民解放军 -- 解放军，去掉 中华人民共和国
            text = text.Replace("中国共产党", "中共");
            text = text.Replace("中国人民解放军", "解放军");
            text = text.Replace("中华人民共和国", "");
            // 将名字中的阿拉伯数字替换成中文数字
            text = DalsaVo.Text.RegexPlus.numToChinese(text);
            // 去掉除中文和英文以外的字符
            text = DalsaVo.PinYinConverter.removeOtherStr(text);
            return text;
        }

        /// <summary>
        /// 通过著者名 获取最多四个可能的拼音
        /// </summary>
        /// <param name="authName">著者名</param>
        /// <returns>拼音列表</returns>
        public List<Pinyin> getPinyinSP(string authName)
        {
            authName = getRightName(authName);
            // Only the first four characters are converted.
            if (authName.Length > 4) authName = authName.Substring(0, 4);
            PingYinModel model = PinYinConverterHelp.GetTotalPingYin(authName);
            List<Pinyin> list = new List<Pinyin>();
            // Pairs TotalPingYin[i] with FirstPingYin[i], so it relies on TotalPingYin having at
            // least as many items as FirstPingYin.
            for (int i = 0; i < model.FirstPingYin.Count; i++)
            {
                Pinyin p = new Pinyin();
                p.total = model.TotalPingYin[i];
                p.value = model.FirstPingYin[i];
                list.Add(p);
            }

            return list;
        }

        /// <summary>
        /// 获取拼音互不相同的数组
        /// </summary>
        /// <param name="list">数组</param>
        /// <returns>拼音互不相同的数组</returns>
        private List<AuthorInfo> getDYZ(List<AuthorInfo> list)
        {
            // The caller must pass a non-empty list, because list[0] is taken without a check.
            List<AuthorInfo> newlist = new List<AuthorInfo>();
            newlist.Add(list[0]);
            for (int i = 1; i < list.Count; i++)
            {
                // Contains uses AuthorInfo.Equals, which compares pinyin only, so entries that
                // share a pinyin but differ in tones or numbers collapse to the first one in file
                // order.
                if (!newlist.Contains(list[i]))
                {
                    newlist.Add(list[i]);
                }
            }

            return newlist;
        }

        /// <summary>
        /// 获取第二个著者号
        /// </summary>
        /// <param name="info">著者信息</param>
        /// <param name="doubleName">是否是双姓</param>
        /// <param name="C">第二个姓的拼音字母</param>
        /// <returns>第二个著者号</returns>
        private string getSecondNum_2(AuthorInfo info, bool doubleName, char C)
        {
            // Offset added to info.num. num2 gives how many letter ranges the alphabet is split
            // into (2, 3, 5 or 10), and the range that C falls in picks the offset. Single and
            // double names use different boundaries, and any other num2 leaves the offset at 0.
            int numofadd = 0;
            switch (info.num2)
            {
                case 2:
                    if (doubleName)
                    {
                        if (C >= 'Q' && C <= 'Z') numofadd = 1;
                    }
                    else
                    {
                        if (C >= 'N' && C <= 'Z') numofadd = 1;
                    }
                    break;
                case 3:
                    if (doubleName)
                    {
                        if (C >= 'K' && C <= 'V') numofadd = 1;
                        else if (C >= 'W' && C <= 'Z') numofadd = 2;
                    }
                    else
                    {
                        if (C >= 'I' && C <= 'M') numofadd = 1;
                        else if (C >= 'N' && C <= 'Z') numofadd = 2;
                    }
                    break;
                case 5:
                    if (doubleName)
                    {
                        if (C >= 'H' && C <= 'L') numofadd = 1;
                        else if (C >= 'M' && C <= 'R') numofadd = 2;
                        else if (C >= 'S' && C <= 'X') numofadd = 3;
                        else if (C >= 'Y' && C <= 'Z') numofadd = 4;
                    }
                    else
                    {
                        if (C >= 'G' && C <= 'H') numofadd = 1;
                        else if (C >= 'I' && C <= 'M') numofadd = 2;
                        else if (C == 'N') numofadd = 3;
                        else if (C >= 'O' && C <= 'Z') numofadd = 4;
                    }
                    break;
                case 10:
                    if (doubleName)
                    {
                        if (C >= 'F' && C <= 'G') numofadd = 1;
                        else if (C >= 'H' && C <= 'J') numofadd = 2;
                        else if (C >= 'K' && C <= 'L') numofadd = 3;
                        else if (C >= 'M' && C <= 'P') numofadd = 4;
                        else if (C >= 'Q' && C <= 'R') numofadd = 5;
                        else if (C >= 'S' && C <= 'V') numofadd = 6;
                        else if (C >= 'W' && C <= 'X') numofadd = 7;
                        else if (C == 'Y') numofadd = 8;
                        else if (C == 'Z') numofadd = 9;
                    }
                    else
                    {
                        if (C >= 'E' && C <= 'F') numofadd = 1;
                        else if (C >= 'G' && C <= 'H') numofadd = 2;
                        else if (C >= 'I' && C <= 'L') numofadd = 3;
                        else if (C == 'M') numofadd = 4;
                        else if (C == 'N') numofadd = 5;
                        else if (C >= 'O' && C <= 'Q') numofadd = 6;
                        else if (C >= 'R' && C <= 'T') numofadd = 7;
                        else if (C == 'U') numofadd = 8;
                        else if (C >= 'V' && C <= 'Z') numofadd = 9;
                    }
                    break;
            }
            // Example: First Z, num 45, num2 5, single name and C 'J', which falls in I–M for
            // offset 2, giving Z47; a letter below G would give Z45.
            return string.Format("{0}{1}", info.First, info.num + numofadd);
        }

        /// <summary>
        /// 按著者信息、第二个姓 获取著者号
        /// </summary>
        /// <param name="info">著者信息</param>
        /// <param name="secondName">第二个姓</param>
        /// <returns>第二个著者号</returns>
        private string getSecocndNum_1(AuthorInfo info, string secondName)
        {
            // A one-character second name uses the last letter of its own pinyin with the
            // single-name ranges. A longer one uses the first letter of its second character's
            // pinyin with the double-name ranges.
            if (secondName.Length == 1)
            {
                // 如果是一个姓
                string C = DalsaVo.PinYinConverter.Get(secondName).ToUpper();
                // A pinyin of one letter or none gets no offset, so the number is just the base
                // num.
                if (C.Length > 1)
                {
                    return getSecondNum_2(info, false, C.Last());
                }
                else
                {
                    return string.Format("{0}{1}", info.First, info.num);
                }
            }
            else
            {
                // 如果是双姓
                string C = DalsaVo.PinYinConverter.Get(secondName[1]).ToUpper();
                return getSecondNum_2(info, true, C.First());
            }
        }

        /// <summary>
        /// 按第二个姓 获取著者号
        /// </summary>
        /// <param name="all">全部著者</param>
        /// <param name="firstName">著者列表</param>
        /// <param name="secondName">第二个姓</param>
        private void getSecocndNum(List<AuthorInfo> all, List<AuthorInfo> firstName, string secondName)
        {
            // For each distinct reading, collects every entry of the matched prefix with the same
            // toned pinyin, sorted by SPChar, and picks the one whose num and num2 build the
            // number.
            foreach (AuthorInfo info in firstName)
            {
                // The entries are shared by every lookup, so a number left by an earlier one is cleared.
                info.zzh = null;
                // 特殊符号及拼音完全匹配的数据
                var list = all.Where(t => t.pinyinWithSD.Equals(info.pinyinWithSD)).Select(t => t).OrderBy(t => t.SPChar).ToList();
                // With no following characters, the entry with the lowest SPChar gives the number.
                // list always holds at least info itself, because firstName was drawn from all.
                if (string.IsNullOrWhiteSpace(secondName))
                {
                    info.zzh = string.Format("{0}{1}", info.First, list[0].num);
                }
                else
                {
                    if (list.Count > 0)
                    {
                        // 第二个姓的所有特殊符号都小于获得的拼音的特殊符号的，认为著者号和该项的相同
                        string C = DalsaVo.PinYinConverter.Get(secondName[0]).ToUpper();
                        // C is the uppercase pinyin of the first following character. A single
                        // entry is used directly, and a num2 of 0 means its num is not split
                        // further.
                        if (list.Count == 1)
                        {
                            // 如果串中只有一条数据
                            if (list[0].num2 != 0)
                            {
                                info.zzh = getSecocndNum_1(list[0], secondName);
                            }
                            else
                            {
                                info.zzh = string.Format("{0}{1}", info.First, list[0].num);
                            }
                        }
                        else
                        {
                            // 如果串中 含有两条及两条以上的数据
                            for (int i = list.Count - 1; i >= 0; i--)
                            {
                                // Scans from the highest SPChar down and takes the first entry
                                // whose SPChar is not greater than C by culture-sensitive
                                // string.Compare. With SPChar values A, H and P and C "L", H is
                                // chosen. If C is below every SPChar, nothing is chosen and zzh
                                // stays null.
                                if (string.Compare(C, list[i].SPChar) >= 0)
                                {
                                    if (list[i].num2 != 0)
                                    {
                                        info.zzh = getSecocndNum_1(list[i], secondName);
                                    }
                                    else
                                    {
                                        info.zzh = string.Format("{0}{1}", info.First, list[i].num);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取拼音和著者号列表
        /// 对外提供的获取拼音的方法。
        /// </summary>
        /// <param name="authName">著者名</param>
        /// <returns>拼音和著者号列表</returns>
        public List<Pinyin> getPinyinNum(string authName)
        {
            // 说明：
            // 第一步，处理不合理的著者名
            // 1、著者名长度大于3时，去除著者名末尾的 '编写', '编著', '编辑', '选编', '主编', '原著', '合著', '编', '著', '译'
            // 2、替换或去除著者名中的机构名称
            // 3、去除著者名中除中文和英文以外的字符
            authName = getRightName(authName);

            // 第二步：
            // 依次获取著者名的前n位。(n 从著者名的总长度 到 1)
            // a、从著者名的前n位组成从著者拼音列表，如果匹配成功，则其后的字可能为第二个姓，第二步结束
            int i = 0;
            string name = null;
            List<AuthorInfo> result = null;
            List<AuthorInfo> matches = null;
            string secondName = null;
            // i is the number of trailing characters split off: i=0 tries the whole name with an
            // empty second name, and the last pass tries only the first character.
            for (; i < authName.Length; i++)
            {
                name = authName.Substring(0, authName.Length - i);
                // 可能是第二个姓的字
                secondName = authName.Substring(authName.Length - i);
                // 获取著者关联的对象
                matches = getAuth(name);
                if (matches != null && matches.Count > 0)
                {
                    // 获取拼音互不相同的项
                    result = getDYZ(matches);
                    if (result != null && result.Count > 0)
                    {
                        // Stops at the longest matching prefix, so name, secondName and matches
                        // keep that pass's values. If nothing matches, result stays null.
                        break;
                    }
                }
            }
            if (result != null && result.Count > 0 && matches != null && matches.Count > 0)
            {
                // 获取第二个姓的著者号
                getSecocndNum(matches, result, secondName);
            }

            List<Pinyin> list = new List<Pinyin>();
            // An empty list means no prefix matched. Otherwise there is one Pinyin per distinct
            // reading, and its value may be null when getSecocndNum chose no entry.
            if (result == null) return list;
            foreach (AuthorInfo info in result)
            {
                Pinyin p = new Pinyin();
                p.total = info.pinyinWithSD;
                p.value = info.zzh;
                list.Add(p);
            }

            return list;
        }
    }
}
