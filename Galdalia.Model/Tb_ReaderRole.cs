/*
 * Holds one role record as a serializable data bag: an integer id, a name, an admin flag and a
 * remark. Each is a plain property over a private field, with no checks. The parameterless
 * constructor leaves every field at its default, so roleid is 0, admin is false and both strings
 * are null until set.
 */
namespace Galdalia.Model
{
    using System;
    
    [Serializable]
    public class Tb_ReaderRole
    {
        private int _roleid;
        private string _rolename;
        private bool _admin;
        private string _remark;

        public Tb_ReaderRole()
        {
        }

        public int roleid
        {
            get
            {
                return this._roleid;
            }
            set
            {
                this._roleid = value;
            }
        }

        public string rolename
        {
            get
            {
                return this._rolename;
            }
            set
            {
                this._rolename = value;
            }
        }

        public bool admin
        {
            get
            {
                return this._admin;
            }
            set
            {
                this._admin = value;
            }
        }

        public string remark
        {
            get
            {
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }
    }
}
