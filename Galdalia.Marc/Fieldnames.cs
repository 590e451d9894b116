/*
 * Declares string constants whose values equal their own identifiers, for example 正题名 holds "正题名",
 * so other code can name catalogue items through compile-checked constants instead of repeating
 * raw string literals. The class holds nothing but these constants.
 */
namespace Galdalia.Marc
{
    public class FieldNames
    {
        public const string ISBN = "ISBN";
        public const string 正题名 = "正题名";
        public const string 编著者 = "编著者";
        public const string 出版社 = "出版社";
        public const string 装订版面 = "装订版面";
        public const string 价格 = "价格";
        public const string 语种 = "语种";
        public const string 副题名 = "副题名";
        public const string 版次 = "版次";
        public const string 出版地 = "出版地";
        public const string 出版日期 = "出版日期";
        public const string 页码 = "页码";
        public const string 附件 = "附件";
        public const string 开本 = "开本";
        public const string 丛编题名 = "丛编题名";
        public const string 卷册号 = "卷册号";
        public const string 附注 = "附注";
        public const string 摘要 = "摘要";
        public const string 文献类别 = "文献类别";
        public const string 主题词 = "主题词";
        public const string 分类号 = "分类号";
        public const string 分类名 = "分类名";
    }
}
