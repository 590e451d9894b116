/*
 * Represents one holding location: id is the code marked as key, and gcd is the display name that
 * CacheService.getStoreByName matches when looking up that code.
 */
namespace Galdalia.Model
{
    using System;
    using DalsaVo.Attributes;

    /// <summary>
    /// 馆藏地(tb_place)
    /// </summary>
    [Serializable]
    public class Tb_place
    {
        [DataSourceAttribute(disPlayName = "馆藏地代码", IsKey = true, index = 1)]
        public string id { get; set; }
        [DataSourceAttribute(disPlayName = "馆藏地名称", index = 2)]
        public string gcd { get; set; }
        public string oth { get; set; }
        public bool share { get; set; }
    }
}
