/*
 * Carries one holding row together with a copy of its bibliographic fields. The
 * DataSourceAttribute index values 1 to 9 run over barcode, ISBN, title, call number, location,
 * state text, rent, batch and entry time. The numeric state converts to and from display text
 * through the stateNames table. setTb_info and getTb_info copy the shared bibliographic fields in
 * from and out to a Tb_info.
 */
namespace Galdalia.Model
{
    using System;
    using DalsaVo.Attributes;

    /// <summary>
    /// 馆藏(tb_bookstore)及其关联的书目字段(tb_info)
    /// </summary>
    [Serializable]
    public class Tb_bookstore
    {
        /// <summary>
        /// state的文本，按下标：0 正常，1 已注销，2 不外借
        /// </summary>
        private static readonly string[] stateNames = { "正常", "已注销", "不外借" };

        [DataSourceAttribute(disPlayName = "条码号", IsKey = true, index = 1, width = 100)]
        public string barid { get; set; }
        /// <summary>
        /// bk_id links the holding to its tb_info row and is filled in by setTb_info.
        /// </summary>
        public int bk_id { get; set; }
        [DataSourceAttribute(disPlayName = "索书号", index = 4, width = 120)]
        public string place { get; set; }
        [DataSourceAttribute(disPlayName = "馆藏地", index = 5, width = 80)]
        public string store { get; set; }
        public bool status { get; set; }
        /// <summary>
        /// state is used as an index into stateNames; values outside 0 to 2 still display, as their
        /// number.
        /// </summary>
        public int state { get; set; }
        [DataSourceAttribute(disPlayName = "租金", index = 7, width = 60)]
        public decimal? zj_mny { get; set; }
        [DataSourceAttribute(disPlayName = "入藏时间", index = 9, width = 130)]
        public DateTime? ipt_tme { get; set; }
        public string msg { get; set; }
        public string oth { get; set; }
        public string user_id { get; set; }
        public DateTime? del_time { get; set; }
        public int? del_rsn { get; set; }
        [DataSourceAttribute(disPlayName = "批次", index = 8, width = 80)]
        public string batch { get; set; }
        public string share_gcd { get; set; }
        public int? dcgl_id { get; set; }

        [DataSourceAttribute(disPlayName = "ISBN", index = 2, width = 120)]
        public string bk_isbn { get; set; }
        public string bk_ean13 { get; set; }
        [DataSourceAttribute(disPlayName = "题名", index = 3, width = 200)]
        public string bk_name { get; set; }
        public string bk_subname { get; set; }
        public string bk_keyname { get; set; }
        public string bk_auth { get; set; }
        public string bk_class { get; set; }
        public string bk_kind { get; set; }
        public string prs_nme { get; set; }
        public string pub_plc { get; set; }
        public string pub_tme { get; set; }
        public string page_ct { get; set; }
        public string bk_pric { get; set; }
        public string bk_edit { get; set; }
        public string bk_vol { get; set; }
        public string bk_size { get; set; }
        public string bk_share { get; set; }
        public string bk_print { get; set; }
        public string bk_lang { get; set; }
        public string bk_seri { get; set; }
        public string bk_oth { get; set; }
        public string bk_py { get; set; }
        public int bk_state { get; set; }
        public string bk_type { get; set; }
        public string bk_fz { get; set; }
        public string bk_905 { get; set; }
        public string bk_pc { get; set; }
        public int updatetimes { get; set; }
        public int bk_sysid { get; set; }
        public int getdatatimes { get; set; }
        public bool lb_suit { get; set; }
        public string marctext { get; set; }

        /// <summary>
        /// 状态文本
        /// </summary>
        [DataSourceAttribute(disPlayName = "状态", index = 6, width = 60)]
        public string stateString
        {
            // An out-of-range state, such as 5 or -1, is shown as "5" or "-1" instead of throwing.
            get { return state >= 0 && state < stateNames.Length ? stateNames[state] : state.ToString(); }
        }

        /// <summary>
        /// 状态文本转为state，未知文本为0(正常)
        /// </summary>
        public int getState(string text)
        {
            // Text is trimmed before lookup, so " 已注销 " finds index 1; null is looked up as null
            // and matches no entry.
            int index = Array.IndexOf(stateNames, text == null ? null : text.Trim());
            // Because unknown text maps to 0, number text produced by stateString, such as "5",
            // does not round-trip and comes back as 0.
            return index < 0 ? 0 : index;
        }

        /// <summary>
        /// 复制书目字段(含bk_id)
        /// </summary>
        public void setTb_info(Tb_info info)
        {
            // user_id, ipt_tme and bookList are not copied, so the holding keeps its own user_id
            // and entry time.
            bk_id = info.bk_id; bk_isbn = info.bk_isbn; bk_ean13 = info.bk_ean13; bk_name = info.bk_name;
            bk_subname = info.bk_subname; bk_keyname = info.bk_keyname; bk_auth = info.bk_auth; bk_class = info.bk_class;
            bk_kind = info.bk_kind; prs_nme = info.prs_nme; pub_plc = info.pub_plc; pub_tme = info.pub_tme;
            page_ct = info.page_ct; bk_pric = info.bk_pric; bk_edit = info.bk_edit; bk_vol = info.bk_vol;
            bk_size = info.bk_size; bk_share = info.bk_share; bk_print = info.bk_print; bk_lang = info.bk_lang;
            bk_seri = info.bk_seri; bk_oth = info.bk_oth; bk_py = info.bk_py; bk_state = info.bk_state;
            bk_type = info.bk_type; bk_fz = info.bk_fz; bk_905 = info.bk_905; bk_pc = info.bk_pc;
            updatetimes = info.updatetimes; bk_sysid = info.bk_sysid; getdatatimes = info.getdatatimes; lb_suit = info.lb_suit; marctext = info.marctext;
        }

        /// <summary>
        /// 该馆藏的书目字段
        /// </summary>
        public Tb_info getTb_info()
        {
            // ipt_tme, user_id and bookList are left unset on the returned object, matching the
            // fields setTb_info skips.
            return new Tb_info
            {
                bk_id = bk_id, bk_isbn = bk_isbn, bk_ean13 = bk_ean13, bk_name = bk_name,
                bk_subname = bk_subname, bk_keyname = bk_keyname, bk_auth = bk_auth, bk_class = bk_class,
                bk_kind = bk_kind, prs_nme = prs_nme, pub_plc = pub_plc, pub_tme = pub_tme,
                page_ct = page_ct, bk_pric = bk_pric, bk_edit = bk_edit, bk_vol = bk_vol,
                bk_size = bk_size, bk_share = bk_share, bk_print = bk_print, bk_lang = bk_lang,
                bk_seri = bk_seri, bk_oth = bk_oth, bk_py = bk_py, bk_state = bk_state,
                bk_type = bk_type, bk_fz = bk_fz, bk_905 = bk_905, bk_pc = bk_pc,
                updatetimes = updatetimes, bk_sysid = bk_sysid, getdatatimes = getdatatimes, lb_suit = lb_suit, marctext = marctext
            };
        }
    }
}
