/*
 * Holds one counting row: in and out totals for a date and an integer time slot, plus device and
 * location text fields. Most properties are plain field wrappers. logD is a read-only text form of
 * logDate, so it follows logDate on every read and cannot be assigned.
 */
namespace Galdalia.Model
{
    using System;
    
    [Serializable]
    public class Tb_accessCount
    {
        private int _id;
        private int _getin;
        private int _getout;
        private DateTime _logdate;
        private int _timeinterval;

        public Tb_accessCount()
        {
        }

        [DalsaVo.Attributes.DataSourceAttribute(IsKey=true, disPlayName="记录ID", index=1)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        [DalsaVo.Attributes.DataSourceAttribute(disPlayName="进馆人数")]
        public int getIn
        {
            get
            {
                return this._getin;
            }
            set
            {
                this._getin = value;
            }
        }

        [DalsaVo.Attributes.DataSourceAttribute(disPlayName = "出馆人数")]
        public int getOut
        {
            get
            {
                return this._getout;
            }
            set
            {
                this._getout = value;
            }
        }

        [DalsaVo.Attributes.DataSourceAttribute(disPlayName = "记录日期")]
        public string logD
        {
            get
            {
                // In a .NET custom format the ':' specifier is the culture's time separator, not a
                // literal colon. The output is year, month and day joined by that separator, so it
                // can differ between cultures. An unset logDate is DateTime.MinValue, so logD then
                // shows year 0001.
                return this.logDate.ToString("yyyy:MM:dd");
            }
        }

        public DateTime logDate
        {
            get
            {
                return this._logdate;
            }
            set
            {
                this._logdate = value;
            }
        }

        /// <summary>
        /// Stored as given; nothing here limits its range.
        /// </summary>
        [DalsaVo.Attributes.DataSourceAttribute(disPlayName = "记录时段")]
        public int timeInterval
        {
            get
            {
                return this._timeinterval;
            }
            set
            {
                this._timeinterval = value;
            }
        }

        [DalsaVo.Attributes.DataSourceAttribute(disPlayName = "设备名称")]
        public string dev_name { get; set; }
        [DalsaVo.Attributes.DataSourceAttribute( disPlayName = "馆藏地")]
        public string gcd { get; set; }

        [DalsaVo.Attributes.DataSourceAttribute(disPlayName = "馆藏地ID")]
        public string gcd_id { get; set; }

        /// <summary>
        /// Has no DataSourceAttribute, unlike the text fields around it.
        /// </summary>
        public int dev_id { get; set; }

    }
}
