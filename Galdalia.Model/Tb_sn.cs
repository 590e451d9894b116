/*
 * Pairs a class number, marked as key, with its sequence number held as text in sn_max; each
 * property carries a display name and a column order for DataSourceAttribute.
 */
namespace Galdalia.Model
{
    using System;
    using DalsaVo.Attributes;

    /// <summary>
    /// 种次号：分类号及其下一个可用的种次号(tb_tp_sn / tb_store_sn)
    /// </summary>
    [Serializable]
    public class Tb_sn
    {
        [DataSourceAttribute(disPlayName = "分类号", name = "tp_nme", IsKey = true, index = 1, width = 150)]
        public string tp_nme { get; set; }
        [DataSourceAttribute(disPlayName = "种次号", name = "sn_max", index = 2, width = 150)]
        public string sn_max { get; set; }
    }
}
