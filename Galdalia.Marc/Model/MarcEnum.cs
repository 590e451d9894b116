namespace Galdalia.Marc.Model
{
    /// <summary>
    /// 分隔符
    /// </summary>
    public enum Separator
    {
        /// <summary>
        /// ISO 2709 delimiters: record end, field end and subfield start.
        /// </summary>
        Record = '\u001D',
        Field = '\u001E',
        Subfield = '\u001F',
    }
    /// <summary>
    /// 记录状态
    /// </summary>
    public enum RecordStatus
    {
        /// <summary>
        /// 'c'
        /// </summary>
        经过修改的记录 = 0x63,
         /// <summary>
         /// 'd'
         /// </summary>
        被删除的记录 = 0x64,
         /// <summary>
         /// 'n'
         /// </summary>
         新记录 = 0x6E,
        /// <summary>
        /// 'o'
        /// </summary>
        曾发行较高层记录 = 0x6F,
        /// <summary>
        /// 'p'
        /// </summary>
        曾发行不完事的记录或出版前记录 = 0x70,

    }
    /// <summary>
    /// 执行代码
    /// </summary>
    public enum RecordType
    {
        文字资料印刷品 = 0x61,
        文字资料手稿 = 0x62,
        乐谱印刷品 = 99,
        乐谱手稿 = 0x64,
        测绘制图资料印刷品 = 0x65,
        测绘制图资料手稿 = 102,
        录像制品投影制品电影制品 = 0x67,
        非音乐录音制品 = 0x69,
        音乐录音制品 = 0x6a,
        二维图形 = 0x6b,
        电子资源 = 0x6c,
        多载体 = 0x6d,
        三维制品和教具 = 0x72,
        拓片 = 0x75,
    }
    /// <summary>
    /// 文献等级
    /// </summary>
    public enum BibliorgaphyLevel
    {
        分析级 = 97,
        专著 = 109,
        连续出版物 = 0x73,
        合集 = 99,
    }
    /// <summary>
    /// 层次等级
    /// </summary>
    public enum HierarchyLevel
    {
        /// <summary>
        /// Values are character codes for leader position 8; 32 is a space and 48 is '0'.
        /// </summary>
        层次关系未定 = 32,
        无层次关系 = 48,
        最高层记录 = 49,
        低于最高层级的记录 = 50,
    }
    /// <summary>
    /// 编目等级
    /// </summary>
    public enum CatalogueLevel
    {
        完全级 = 32,
        次级1 = 49,
        次级2 = 50,
        次级3 = 51,
    }
    /// <summary>
    /// 著录格式
    /// </summary>
    public enum CatalogueFormat
    {
        记录完全采用ISBD格式 = 32,
        记录为部分或不完全的ISBD格式 = 0x69,
        记录为非ISBD格式 = 0x6e,
    }
    /// <summary>
    /// 字段类型
    /// </summary>
    public enum FieldType
    {
        Varible = 0,
        Control = 1,
        Linking =2
    }
}
