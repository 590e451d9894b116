using System;
using System.Data;
using System.Xml;

namespace DalsaVo.Data
{
    /// <summary>
    /// DataRow扩展
    /// </summary>
    public static class DataRowExtension
    {
        /// <summary>
        /// 列值的文本，空值或不存在的列返回""
        /// </summary>
        public static string stringValue(this DataRow row, string column)
        {
            if (row == null || !row.Table.Columns.Contains(column) || row[column] == DBNull.Value)
            {
                return "";
            }
            return row[column].ToString();
        }
    }

    /// <summary>
    /// XmlNode扩展
    /// </summary>
    public static class XmlNodeExtension
    {
        /// <summary>
        /// 属性值，不存在时返回""
        /// </summary>
        public static string getAttributeValue(this XmlNode node, string name)
        {
            XmlAttribute attr = node.Attributes == null ? null : node.Attributes[name];
            return attr == null ? "" : attr.Value;
        }
    }
}
