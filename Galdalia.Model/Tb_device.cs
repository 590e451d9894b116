/*
 * Tb_device holds one device's stored settings, plus checks and display strings computed from
 * them. The devType property turns the nullable dev_type into a DeviceType, and checkEroor,
 * checkAddEroor and setDeviceTypeInfo all branch on it. checkEroor and checkAddEroor check
 * different sets of fields, so a device that passes one can still fail the other. The display
 * properties (comString, reverseDoorDirString, enableString) are read-only and are recomputed on
 * every read. setDeviceTypeInfo is the only member here that writes subDeviceName, so callers must
 * run it before showing that text.
 */
namespace Galdalia.Model
{
    using DalsaVo;
    using GALDALIA.Workstaion.Config;
    using System;

    /// <summary>
    /// Library device with connection settings, state and display texts used in device lists.
    /// </summary>
    [Serializable]
    public class Tb_device
    {
        private int _dev_id;
        private string _gcd_id;
        private int _dev_num;
        private string _ip;
        private int? _port;
        private bool _enable;
        /// <summary>
        /// Raw number behind dev_type; devType reads this field directly and casts it to
        /// DeviceType.
        /// </summary>
        private int? _dev_type;
        private string _dev_name;
        private bool _online;
        private string _error;
        private string _msg;
        private int? _parent_dev;
        /// <summary>
        /// Only the value 1 has a meaning in this class: reverseDoorDir treats it as reversed door
        /// direction.
        /// </summary>
        private int? _tunnel;
        private string _username;
        private string _password;
        private int? _dev_subtype;
        /// <summary>
        /// Serial port number shown through comString, where 0 means automatic port choice.
        /// </summary>
        private int? _dev_com;

        /// <summary>
        /// Every field keeps its default: the nullable ones are null, numbers are 0 and the flags
        /// are false. A new instance therefore fails checkEroor on gcd_id first, and then on
        /// dev_num.
        /// </summary>
        public Tb_device()
        {
        }
        public DateTime lastDate { get; set; }

        public int dev_id
        {
            get
            {
                return this._dev_id;
            }
            set
            {
                this._dev_id = value;
            }
        }

        public string gcd_id
        {
            get
            {
                return this._gcd_id;
            }
            set
            {
                this._gcd_id = value;
            }
        }

        public int dev_num
        {
            get
            {
                return this._dev_num;
            }
            set
            {
                this._dev_num = value;
            }
        }

        public string ip
        {
            get
            {
                return this._ip;
            }
            set
            {
                this._ip = value;
            }
        }

        /// <summary>
        /// For AccessDoor devices, checkEroor treats a null port and a port of 0 as equally
        /// missing.
        /// </summary>
        public int? port
        {
            get
            {
                return this._port;
            }
            set
            {
                this._port = value;
            }
        }

        public bool enable
        {
            get
            {
                return this._enable;
            }
            set
            {
                this._enable = value;
            }
        }

        /// <summary>
        /// DeviceType
        /// </summary>
        public int? dev_type
        {
            get
            {
                return this._dev_type;
            }
            set
            {
                this._dev_type = value;
            }
        }

        public string dev_name
        {
            get
            {
                return this._dev_name;
            }
            set
            {
                this._dev_name = value;
            }
        }

        public bool online
        {
            get
            {
                return this._online;
            }
            set
            {
                this._online = value;
            }
        }

        public string error
        {
            get
            {
                return this._error;
            }
            set
            {
                this._error = value;
            }
        }

        public string msg
        {
            get
            {
                return this._msg;
            }
            set
            {
                this._msg = value;
            }
        }

        public int? parent_dev
        {
            get
            {
                return this._parent_dev;
            }
            set
            {
                this._parent_dev = value;
            }
        }

        public int? tunnel
        {
            get
            {
                return this._tunnel;
            }
            set
            {
                this._tunnel = value;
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

        public string password
        {
            get
            {
                return this._password;
            }
            set
            {
                this._password = value;
            }
        }

        public int? dev_subtype
        {
            get
            {
                return this._dev_subtype;
            }
            set
            {
                this._dev_subtype = value;
            }
        }

        public int? dev_com
        {
            get
            {
                return this._dev_com;
            }
            set
            {
                this._dev_com = value;
            }
        }

        /// <summary>
        /// Validates before saving; an empty result means valid. Only AccessDoor devices also need
        /// ip and a non-zero port.
        /// </summary>
        public string checkEroor()
        {
            // The checks run in order and only the first failure is reported. For example, a blank
            // gcd_id together with dev_num 0 returns only the collection-location message.
            string result = string.Empty;
            if (string.IsNullOrWhiteSpace(gcd_id))
            {
                result = "馆藏地不可为空!";
            }
            else if (dev_num == 0)
            {
                result = "设备号不可为空！";
            }
            else
            {
                // devType maps a null dev_type to Unknown.
                DeviceType type = devType;
                // Unknown returns at once. Types other than AccessDoor need no ip or port, so
                // result stays empty for them.
                if (type == DeviceType.Unknown)
                {
                    return "未知的设备类型";
                }
                else if (type == DeviceType.AccessDoor)
                {
                    // ip is checked before port, so an AccessDoor with neither set reports only
                    // the IP message.
                    if (string.IsNullOrWhiteSpace(ip))
                    {
                        result = "防盗门IP不可为空";
                    }
                    else if (port == null || port == 0)
                    {
                        result = "防盗门端口不可为空";
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Checks for adding a device: a name, a collection location and a non-zero type are
        /// needed; a null dev_type counts as Unknown.
        /// </summary>
        public string checkAddEroor()
        {
            string result = string.Empty;
            // dev_name is checked first. dev_num, ip and port are not checked here, so a device
            // accepted by this method can still be rejected by checkEroor.
            if (string.IsNullOrWhiteSpace(dev_name))
            {
                return "设备名称不可为空!";
            }
            else if (string.IsNullOrWhiteSpace(gcd_id))
            {
                result = "馆藏地不可为空!";
            }
            else if (devType == DeviceType.Unknown)
            {
                return "未知的设备类型";
            }
            return result;
        }


        /// <summary>
        /// 0 shows as automatic port choice, 3 as "COM3", and null as an empty string.
        /// </summary>
        public string comString
        {
            get
            {
                if (dev_com.HasValue)
                {
                    if (dev_com.Value == 0)
                    {
                        return "自动";
                    }
                    // Example: dev_com 12 gives "COM12". Any non-zero value is formatted as it
                    // stands.
                    return string.Format("COM{0}", dev_com.Value);
                }
                return "";
            }
        }

        /// <summary>
        /// Null maps to Unknown; any other number is cast as it stands, even one DeviceType does
        /// not define.
        /// </summary>
        public DeviceType devType
        {
            get 
            {
                if (!_dev_type.HasValue)
                    return DeviceType.Unknown;
                return (DeviceType)_dev_type.Value;
            }
        }

        /// <summary>
        /// 反向门方向
        /// </summary>
        public bool reverseDoorDir
        {
            get 
            {
                // Only tunnel == 1 counts as reversed; null and every other value read as not
                // reversed.
                if (tunnel == null || tunnel != 1)
                    return false;
                // Execution only reaches this line when tunnel equals 1, so it always returns
                // true.
                return tunnel==1;
            }
        }

        public string reverseDoorDirString
        {
            get
            {
                // The display text depends only on reverseDoorDir, so a null tunnel shows as 否.
                if (reverseDoorDir)
                    return "是";
                return "否";
            }
        }

        public string enableString
        {
            get
            {
                // A disabled device shows 停用 and an enabled one shows 启用.
                if (!enable)
                    return "停用";
                return "启用";
            }
        }

        /// <summary>
        /// Neither property is backed by the fields above. setDeviceTypeInfo fills subDeviceName,
        /// and devHardware is never written in this class.
        /// </summary>
        public string devHardware { get; set; }
        public string subDeviceName { get; set; }


        /// <summary>
        /// Fills subDeviceName only for AccessDoor devices; for any other type it is left
        /// unchanged. dev_subtype must hold a value, or .Value throws.
        /// </summary>
        public void setDeviceTypeInfo()
        {
            // en stays null for every type except AccessDoor, and in that case the name lookup
            // below is skipped.
            Enum en = null;
            DeviceType type = this.devType;
            if (type == DeviceType.AccessDoor)
            {
                // The stored number is cast to AccessDoorType without a range check and boxed as
                // Enum, so that DalsaVo.EnumToString.GetName can take it.
                en = (AccessDoorType)dev_subtype.Value;
            }
            if(en!=null)
                this.subDeviceName=DalsaVo.EnumToString.GetName(en);
        }
    }
}
