using System;

namespace DalsaVo.Attributes
{
    /// <summary>
    /// 表格列定义：标题、是否显示、主键、顺序、宽度、列名
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DataSourceAttribute : Attribute
    {
        public string disPlayName { get; set; }

        public bool show { get; set; } = true;

        public bool IsKey { get; set; }

        public int index { get; set; }

        public int width { get; set; }

        public string name { get; set; }
    }
}
