/*
 * Describes one mapping from a named item to a MARC tag and subfield, plus a database column name.
 * MarcMappingConfig reads and writes these objects and keys them by marcField.
 */
using DalsaVo.Attributes;

namespace Galdalia.Marc
{
    public class MarcFieldMapping
    {
        public string FirstTwoStr { get; set; }
        /// <summary>
        /// For example, tag 200 and subfield a give 200a.
        /// </summary>
        public string marcField { get { return FieldName + SubFieldName; } }
        [DataSourceAttribute( disPlayName = "名称", show = true, IsKey =true, width =100)]
        public string MappingFieldName { get; set; }

        [DataSourceAttribute( disPlayName = "MARC字段名", show = true, width =200 )]
        public string FieldName { get; set; }

        [DataSourceAttribute( disPlayName = "MARC子字段名", show = true, width =200)]
        public string SubFieldName { get; set; }

        [DataSourceAttribute( disPlayName = "数据库字段名", show = false, width =200)]
        public string DBFieldName { get; set; }

        public bool notNull { get; set; }
        public string defaultValue { get; set; }


    }
}
