/*
 * Represents one loan row: item and reader ids with their display names, a borrow date, a due
 * date, a renewal count and free-text fields. OverTime and state are computed on each read from
 * rtn_date against the local clock rather than stored. The same object can therefore switch from
 * not overdue to overdue while it is held.
 */
namespace Galdalia.Model
{
    using System;
    
    [Serializable]
    public class Tb_bookborrow
    {
        private string _zl_id;
        private string _rd_id;
        private DateTime _bor_date;
        private DateTime _rtn_date;
        private int _cont_cnt;
        private string _username;
        private string _remarks;

        public Tb_bookborrow()
        {
        }

        [DalsaVo.Attributes.DataSourceAttribute(disPlayName="图书条码", index=1)]
        public string zl_id
        {
            get
            {
                return this._zl_id;
            }
            set
            {
                this._zl_id = value;
            }
        }

        [DalsaVo.Attributes.DataSourceAttribute(disPlayName="图书名称")]
        public string bookName { get; set; }

        [DalsaVo.Attributes.DataSourceAttribute(disPlayName="读者ID")]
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

        [DalsaVo.Attributes.DataSourceAttribute(disPlayName = "读者姓名")]
        public string readerName { get; set; }

        [DalsaVo.Attributes.DataSourceAttribute(disPlayName = "借书日期")]
        public DateTime bor_date
        {
            get
            {
                return this._bor_date;
            }
            set
            {
                this._bor_date = value;
            }
        }

        [DalsaVo.Attributes.DataSourceAttribute(disPlayName = "应还日期")]
        public DateTime rtn_date
        {
            get
            {
                return this._rtn_date;
            }
            set
            {
                this._rtn_date = value;
            }
        }

        /// <summary>
        /// Compares the raw ticks of local DateTime.Now with rtn_date without looking at
        /// DateTimeKind, so rtn_date needs to be local time for the result to hold. The test is
        /// strictly greater. Example: if rtn_date is midnight at the start of a day, the loan
        /// counts as overdue from the first tick after that midnight. An unset rtn_date
        /// (DateTime.MinValue) always reads as overdue.
        /// </summary>
        public bool OverTime
        {
            get
            {
                return DateTime.Now.Ticks > rtn_date.Ticks;
            }
        }
        /// <summary>
        /// Maps OverTime to one of two fixed texts. It has no setter or field, so it reflects the
        /// clock at each read.
        /// </summary>
        [DalsaVo.Attributes.DataSourceAttribute(disPlayName = "超期状态")]
        public string state
        {
            get
            {
                if (!OverTime) return "未超期";
                return "超期";
            }
        }
        /// <summary>
        /// Stored as given; nothing here bounds it or ties it to rtn_date.
        /// </summary>
        [DalsaVo.Attributes.DataSourceAttribute(disPlayName="续借次数")]
        public int cont_cnt
        {
            get
            {
                return this._cont_cnt;
            }
            set
            {
                this._cont_cnt = value;
            }
        }

        public string username
        {
            get
            {
                return this._username;
            }
            set
            {
                this._username = value;
            }
        }

        public string remarks
        {
            get
            {
                return this._remarks;
            }
            set
            {
                this._remarks = value;
            }
        }
    }
}
