/*
 * Holds one record of an item and a reader with three dates and free text. It has no attributes
 * and no logic: each property reads and writes a private field. Only start_date is nullable, so an
 * unset start reads as null, while ctrl_date and over_date fall back to DateTime.MinValue.
 */
namespace Galdalia.Model
{
    using System;
    
    [Serializable]
    public class Tb_borrowpre
    {
        private string _zl_id;
        private int _zl_kind;
        private string _rd_id;
        private DateTime _ctrl_date;
        /// <summary>
        /// Nullable, unlike the other two dates, so code that reads start_date has to check
        /// HasValue before using Value.
        /// </summary>
        private DateTime? _start_date;
        private DateTime _over_date;
        private string _username;
        private string _remarks;

        public Tb_borrowpre()
        {
        }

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

        public DateTime ctrl_date
        {
            get
            {
                return this._ctrl_date;
            }
            set
            {
                this._ctrl_date = value;
            }
        }

        public DateTime? start_date
        {
            get
            {
                return this._start_date;
            }
            set
            {
                this._start_date = value;
            }
        }

        /// <summary>
        /// Nothing here checks that over_date comes after ctrl_date or start_date; the dates are
        /// stored in whatever order they are given.
        /// </summary>
        public DateTime over_date
        {
            get
            {
                return this._over_date;
            }
            set
            {
                this._over_date = value;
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
