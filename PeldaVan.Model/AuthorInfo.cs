namespace PeldaVan.Model
{
    using System;

    /// <summary>
    /// 著者拼音信息
    /// </summary>
    [Serializable]
    public class AuthorInfo
    {
        /// <summary>
        /// 所选字符集
        /// </summary>
        public string hanzi { get; set; }

        /// <summary>
        /// 拼音
        /// </summary>
        public string pinyin { get; set; }

        /// <summary>
        /// 拼音带声调
        /// </summary>
        public string pinyinWithSD { get; set; }

        /// <summary>
        /// 第三字符
        /// </summary>
        public string SPChar { get; set; }

        /// <summary>
        /// 第一数据编码
        /// </summary>
        public int num { get; set; }

        /// <summary>
        /// 第二数据编码
        /// </summary>
        public int num2 { get; set; }

        /// <summary>
        /// 拼音首字母
        /// </summary>
        public string First { get { return pinyin[0].ToString().ToUpper(); } }

        /// <summary>
        /// Two entries are equal when their pinyin strings match, so getDYZ keeps one entry per
        /// reading; a null pinyin on this entry throws.
        /// </summary>
        public override bool Equals(object obj)
        {
            AuthorInfo info = obj as AuthorInfo;
            if (info != null && info.pinyin.Equals(this.pinyin))
                return true;
            return false;
        }

        /// <summary>
        /// 著者号
        /// </summary>
        public string zzh { get; set; }

        /// <summary>
        /// Hashed on the pinyin, like Equals, so equal entries share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return pinyin.GetHashCode();
        }
    }
}
