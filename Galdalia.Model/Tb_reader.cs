/*
 * Holds one reader record in twenty-six private fields: text identity and contact values, three
 * nullable dates, state and role codes, a nullable decimal and a bool, each wrapped by a property
 * with no checks. Some properties carry DataSourceAttribute with a display name, and some also set
 * show or an index. rd_id is the only one marked IsKey. roleName and readerState are separate text
 * auto-properties beside the numeric rd_roleid and rd_state, and nothing in this class keeps the
 * two forms in step.
 */
namespace Galdalia.Model
{
    using System;

    [Serializable]
    public class Tb_reader
    {
        private string _rd_id;
        private string _rd_name;
        private string _rd_sex;
        private DateTime? _rd_birth;
        private DateTime? _rd_reg;
        private DateTime? _rd_over;
        private int _rd_state;
        private int _rd_roleid;
        private decimal? _rd_mny;
        private string _rd_pwd;
        private string _rd_photospath;
        private string _rd_py;
        private string _rd_corp;
        private string _rd_dpt;
        private string _rd_grad;
        private string _rd_occ;
        private string _rd_adr;
        private string _rd_pst;
        private string _rd_tele;
        private string _rd_idk;
        private string _rd_eml;
        private string _rd_oth;
        private string _rd_pc;
        private string _alias_name;
        private string _user_id;
        private bool _rd_receivesms;

        /// <summary>
        /// Leaves every field at its default. Strings are null, the three dates and rd_mny are
        /// null, rd_state and rd_roleid are 0, and rd_receivesms is false.
        /// </summary>
        public Tb_reader()
        {
        }

        /// <summary>
        /// Indexes 1 through 5 appear on rd_id, rd_name, rd_sex, roleName and readerState; the
        /// other tagged properties give no index.
        /// </summary>
        [DalsaVo.Attributes.DataSourceAttribute(show = true, disPlayName="读者ID", index=1, IsKey=true)]
        public string rd_id
        {
            get
            {
                return this._rd_id;
            }
            set
            {
                this._rd_id = value;
            }
        }

        [DalsaVo.Attributes.DataSourceAttribute(show=true, disPlayName="读者姓名", index=2)]
        public string rd_name
        {
            get
            {
                return this._rd_name;
            }
            set
            {
                this._rd_name = value;
            }
        }

        [DalsaVo.Attributes.DataSourceAttribute(show = true, disPlayName = "读者性别", index = 3)]
        public string rd_sex
        {
            get
            {
                return this._rd_sex;
            }
            set
            {
                this._rd_sex = value;
            }
        }

        /// <summary>
        /// The three dates are nullable, so a missing value reads as null rather than
        /// DateTime.MinValue.
        /// </summary>
        [DalsaVo.Attributes.DataSourceAttribute(show=true, disPlayName="出生日期")]
        public DateTime? rd_birth
        {
            get
            {
                return this._rd_birth;
            }
            set
            {
                this._rd_birth = value;
            }
        }

        [DalsaVo.Attributes.DataSourceAttribute(show = true, disPlayName = "注册日期")]
        public DateTime? rd_reg
        {
            get
            {
                return this._rd_reg;
            }
            set
            {
                this._rd_reg = value;
            }
        }

        /// <summary>
        /// Nothing here compares rd_over with the clock. Unlike Tb_bookborrow.OverTime, no expiry
        /// state is computed in this class.
        /// </summary>
        [DalsaVo.Attributes.DataSourceAttribute(show = true, disPlayName = "有效期")]
        public DateTime? rd_over
        {
            get
            {
                return this._rd_over;
            }
            set
            {
                this._rd_over = value;
            }
        }

        /// <summary>
        /// A numeric state code. readerState, at the end of the class, holds a separate text, and
        /// setting one leaves the other unchanged.
        /// </summary>
        public int rd_state
        {
            get
            {
                return this._rd_state;
            }
            set
            {
                this._rd_state = value;
            }
        }

        /// <summary>
        /// Has the same type as Tb_ReaderRole.roleid. Nothing here loads or checks the matching
        /// role, and roleName is set on its own.
        /// </summary>
        public int rd_roleid
        {
            get
            {
                return this._rd_roleid;
            }
            set
            {
                this._rd_roleid = value;
            }
        }

        /// <summary>
        /// Nullable, so an unset amount is null rather than 0. No rounding or bounds are applied.
        /// </summary>
        public decimal? rd_mny
        {
            get
            {
                return this._rd_mny;
            }
            set
            {
                this._rd_mny = value;
            }
        }

        public string rd_pwd
        {
            get
            {
                return this._rd_pwd;
            }
            set
            {
                this._rd_pwd = value;
            }
        }

        /// <summary>
        /// The property is spelled rd_PhotosPath while its field is _rd_photospath. Name-based
        /// lookups by reflection are case-sensitive by default, so they must use the property
        /// spelling.
        /// </summary>
        public string rd_PhotosPath
        {
            get
            {
                return this._rd_photospath;
            }
            set
            {
                this._rd_photospath = value;
            }
        }

        public string rd_py
        {
            get
            {
                return this._rd_py;
            }
            set
            {
                this._rd_py = value;
            }
        }

        public string rd_corp
        {
            get
            {
                return this._rd_corp;
            }
            set
            {
                this._rd_corp = value;
            }
        }

        public string rd_dpt
        {
            get
            {
                return this._rd_dpt;
            }
            set
            {
                this._rd_dpt = value;
            }
        }

        public string rd_grad
        {
            get
            {
                return this._rd_grad;
            }
            set
            {
                this._rd_grad = value;
            }
        }

        public string rd_occ
        {
            get
            {
                return this._rd_occ;
            }
            set
            {
                this._rd_occ = value;
            }
        }
        [DalsaVo.Attributes.DataSourceAttribute(show = true, disPlayName = "地址")]
        public string rd_adr
        {
            get
            {
                return this._rd_adr;
            }
            set
            {
                this._rd_adr = value;
            }
        }

        public string rd_pst
        {
            get
            {
                return this._rd_pst;
            }
            set
            {
                this._rd_pst = value;
            }
        }

        public string rd_tele
        {
            get
            {
                return this._rd_tele;
            }
            set
            {
                this._rd_tele = value;
            }
        }
        [DalsaVo.Attributes.DataSourceAttribute(show = true, disPlayName = "身份证")]
        public string rd_idk
        {
            get
            {
                return this._rd_idk;
            }
            set
            {
                this._rd_idk = value;
            }
        }

        /// <summary>
        /// Has a display name but no show = true, unlike rd_adr and rd_idk above it.
        /// </summary>
        [DalsaVo.Attributes.DataSourceAttribute(disPlayName="EMail")]
        public string rd_Eml
        {
            get
            {
                return this._rd_eml;
            }
            set
            {
                this._rd_eml = value;
            }
        }

        public string rd_oth
        {
            get
            {
                return this._rd_oth;
            }
            set
            {
                this._rd_oth = value;
            }
        }

        public string rd_pc
        {
            get
            {
                return this._rd_pc;
            }
            set
            {
                this._rd_pc = value;
            }
        }

        public string alias_name
        {
            get
            {
                return this._alias_name;
            }
            set
            {
                this._alias_name = value;
            }
        }

        public string user_id
        {
            get
            {
                return this._user_id;
            }
            set
            {
                this._user_id = value;
            }
        }

        public bool rd_receivesms
        {
            get
            {
                return this._rd_receivesms;
            }
            set
            {
                this._rd_receivesms = value;
            }
        }

        /// <summary>
        /// These are auto-properties with no backing field declared above. The constructor leaves
        /// them null, and nothing derives them from rd_roleid or rd_state.
        /// </summary>
        [DalsaVo.Attributes.DataSourceAttribute(disPlayName="角色", index=4)]
        public string roleName { get; set; }
        [DalsaVo.Attributes.DataSourceAttribute(disPlayName = "状态", index = 5)]
        public string readerState { get; set; }
    }
}
