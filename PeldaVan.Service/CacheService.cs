/*
 * Caches every holding location from Bll_Tb_place both as a list and as a dictionary keyed by id;
 * both stay empty until refresh is called, and each refresh replaces them together.
 */
using Galdalia.BLL;
using Galdalia.Model;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PeldaVan.Service
{
    /// <summary>
    /// 馆藏地缓存
    /// </summary>
    public class CacheService
    {
        private Bll_Tb_place bll = new Bll_Tb_place();

        public List<Tb_place> placeList { get; private set; } = new List<Tb_place>();

        public Dictionary<string, Tb_place> placeDic { get; private set; } = new Dictionary<string, Tb_place>();

        /// <summary>
        /// 按名称取馆藏地代码
        /// </summary>
        public string getStoreByName(string name)
        {
            // A linear search on the display name, where the first match wins and no match gives
            // null.
            Tb_place place = placeList.FirstOrDefault(p => p.gcd == name);
            return place == null ? null : place.id;
        }

        /// <summary>
        /// 从数据库重新读取；读取失败(如尚未初始化数据库)时为空
        /// </summary>
        public void refresh()
        {
            DataTable dt = bll.GetList("");
            placeList = dt == null ? new List<Tb_place>() : bll.DataTableToList(dt);
            // Grouping by id keeps the first location for each repeated id, so ToDictionary does
            // not throw on duplicate keys.
            placeDic = placeList.GroupBy(p => p.id).ToDictionary(g => g.Key, g => g.First());
        }
    }
}
