/*
 * Mirrors one tb_info row with one property per column, which the DAL's DataRowToModel fills and
 * its parameters method reads back. bookList has no column, and that DAL never touches it. Text
 * columns are strings and ipt_tme is a nullable DateTime. bk_state, updatetimes, bk_sysid,
 * getdatatimes and lb_suit are plain value types, so a NULL in those columns reads back as 0 or
 * false. DataSourceAttribute marks bk_id as the key and gives ten properties a display name and
 * order.
 */
namespace Galdalia.Model
{
    using System;
    using System.Collections.Generic;
    using DalsaVo.Attributes;

    /// <summary>
    /// 书目信息(tb_info)，属性名即列名；也是联合编目服务的JSON记录
    /// </summary>
    [Serializable]
    public class Tb_info
    {
        [DataSourceAttribute(disPlayName = "书目ID", IsKey = true, index = 1, width = 60)]
        public int bk_id { get; set; }
        [DataSourceAttribute(disPlayName = "ISBN", index = 2, width = 120)]
        public string bk_isbn { get; set; }
        public string bk_ean13 { get; set; }
        [DataSourceAttribute(disPlayName = "题名", index = 3, width = 200)]
        public string bk_name { get; set; }
        public string bk_subname { get; set; }
        public string bk_keyname { get; set; }
        [DataSourceAttribute(disPlayName = "责任者", index = 4, width = 120)]
        public string bk_auth { get; set; }
        [DataSourceAttribute(disPlayName = "分类号", index = 5, width = 80)]
        public string bk_class { get; set; }
        public string bk_kind { get; set; }
        [DataSourceAttribute(disPlayName = "出版社", index = 6, width = 150)]
        public string prs_nme { get; set; }
        public string pub_plc { get; set; }
        [DataSourceAttribute(disPlayName = "出版时间", index = 7, width = 80)]
        public string pub_tme { get; set; }
        public string page_ct { get; set; }
        [DataSourceAttribute(disPlayName = "价格", index = 8, width = 70)]
        public string bk_pric { get; set; }
        public string bk_edit { get; set; }
        public string bk_vol { get; set; }
        public string bk_size { get; set; }
        public string bk_share { get; set; }
        public string bk_print { get; set; }
        public string bk_lang { get; set; }
        [DataSourceAttribute(disPlayName = "丛编", index = 9, width = 120)]
        public string bk_seri { get; set; }
        public string bk_oth { get; set; }
        public string bk_py { get; set; }
        public string marctext { get; set; }
        [DataSourceAttribute(disPlayName = "录入时间", index = 10, width = 130)]
        public DateTime? ipt_tme { get; set; }
        public int bk_state { get; set; }
        public string bk_type { get; set; }
        public string bk_fz { get; set; }
        public string bk_905 { get; set; }
        public string user_id { get; set; }
        public string bk_pc { get; set; }
        public int updatetimes { get; set; }
        public int bk_sysid { get; set; }
        public int getdatatimes { get; set; }
        /// <summary>
        /// 是否丛编书(套书)
        /// </summary>
        public bool lb_suit { get; set; }
        /// <summary>
        /// 该书目的馆藏(导出时填充)
        /// </summary>
        public List<Tb_bookstore> bookList { get; set; }
    }
}
