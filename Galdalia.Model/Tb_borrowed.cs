/*
 * Records one logged operation: a 64-bit log id, an operation name, its time, item and reader ids
 * with their display names, an item kind code and a user name. Every property is a plain get/set
 * with no checks or derived values. The parameterless constructor leaves logid at 0, logtime at
 * DateTime.MinValue and all strings null.
 */
namespace Galdalia.Model
{
    using System;
    
    [Serializable]
    public class Tb_borrowed
    {
        private long _logid;
        private string _logname;
        private DateTime _logtime;
        private string _rd_id;
        private string _zl_id;
        private int _zl_kind;
        private string _username;

        public Tb_borrowed()
        {
        }

        /// <summary>
        /// logid is a long rather than an int, so it can hold ids beyond int.MaxValue
        /// (2,147,483,647). Its attribute is the only one in this class with IsKey.
        /// </summary>
        [DalsaVo.Attributes.DataSourceAttribute(IsKey = true, disPlayName = "记录ID", index = 1)]
        public long logid
        {
            get
            {
                return this._logid;
            }
            set
            {
                this._logid = value;
            }
        }

        [DalsaVo.Attributes.DataSourceAttribute(disPlayName="操作名称")]
        public string logname
        {
            get
            {
                return this._logname;
            }
            set
            {
                this._logname = value;
            }
        }

        [DalsaVo.Attributes.DataSourceAttribute(disPlayName = "读者ID")]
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

        /// <summary>
        /// readerName and bookName are auto-properties with no link to rd_id or zl_id. Whatever
        /// fills the object has to keep them in step.
        /// </summary>
        [DalsaVo.Attributes.DataSourceAttribute(disPlayName="读者姓名")]
        public string readerName { get; set; }

        [DalsaVo.Attributes.DataSourceAttribute(disPlayName="图书条码")]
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

        [DalsaVo.Attributes.DataSourceAttribute( disPlayName = "图书名称")]
        public string bookName { get; set; }

        [DalsaVo.Attributes.DataSourceAttribute(disPlayName = "操作日期")]
        public DateTime logtime
        {
            get
            {
                return this._logtime;
            }
            set
            {
                this._logtime = value;
            }
        }

        /// <summary>
        /// A plain int code with no attribute. Nothing here checks it against a set of allowed
        /// values.
        /// </summary>
        public int zl_kind
        {
            get
            {
                return this._zl_kind;
            }
            set
            {
                this._zl_kind = value;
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
    }
}
