namespace PeldaVan.Model
{
    /// <summary>
    /// Pinyin holds one reading and its author mark for display.
    /// </summary>
    public class Pinyin
    {
        /// <summary>
        /// 完整拼音
        /// </summary>
        public string total { get; set; }
        /// <summary>
        /// 包含声调的首字母组合的著者号
        /// </summary>
        public string value { get; set; }
    }
}
