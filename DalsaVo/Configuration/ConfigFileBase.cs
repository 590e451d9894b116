/*
 * Keeps application settings in an INI file. init loads each value from the "common" section into
 * private fields. Each public setter updates its field and at once writes the new value back
 * through IniFileHelper, so init must run first to set fileName. The connection string and
 * registration date are stored encrypted through EncodeAndDecode. register and checkRegister
 * decode a registration code with PCSystem.DeTextToString and read a leading day count;
 * checkRegister also compares that count with the days since registeDate. Both return an empty
 * string on success and a message otherwise. getValue and setValue let subclasses use extra keys
 * under their section override.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Globalization;
using DalsaVo.Log;

namespace DalsaVo.Configuration
{
    /// <summary>
    /// 配置文件基类
    /// </summary>
    public class ConfigFileBase
    {
        #region 变量定义

        private bool _autoStart = false;
        private string _softName;
        private string _companyName;
        private Log.LogLevel _logLevel;
        private string _machineCode;
        private string _registerCode;
        private DateTime _registeDate;
        private string _ConnectionString;
        private bool _devMode = false;
        #endregion
        #region 公共属性

        #region 基础信息

        /// <summary>
        /// 配置文件名称
        /// </summary>
        public string fileName
        {
            // Set only by init. Every setter writes to this path, so assigning a property before
            // init passes a null file name to IniFileHelper.
            get;
            protected set;
        }

        /// <summary>
        /// 开机启动
        /// </summary>
        public bool autoStart
        {
            get { return _autoStart; }
            set
            {
                _autoStart = value;
                IniFileHelper.WriteBool("common", "autoStart", value, fileName);
            }
        }

        /// <summary>
        /// 软件名称
        /// </summary>
        public string softName
        {
            get { return _softName; }
            set
            {
                _softName = value;
                IniFileHelper.WriteString("common", "softName", value, fileName);
            }
        }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string companyName
        {
            get { return _companyName; }
            set
            {
                _companyName = value;
                IniFileHelper.WriteString("common", "companyName", value, fileName);
            }
        }
        /// <summary>
        /// 日志级别
        /// </summary>
        public Log.LogLevel logLevel
        {
            get { return _logLevel; }
            set
            {
                // Also sets the global Logger level, so the change takes effect at once and not
                // only after the next init.
                Logger.logLevel = _logLevel = value;
                IniFileHelper.WriteInt("common", "logLevel", (int)value, fileName);

            }
        }
        #endregion

        #region 注册信息
        /// <summary>
        /// 机器码
        /// </summary>
        public string machineCode
        {
            get { return _machineCode; }
            set
            {
                _machineCode = value;
                IniFileHelper.WriteString("common", "machineCode", value, fileName);
            }
        }

        /// <summary>
        /// 注册码
        /// </summary>
        public string regitsterCode
        {
            get { return _registerCode; }
            set
            {
                _registerCode = value;
                // Stored under the key "zhucema", which does not match the property name; init
                // reads the same key.
                IniFileHelper.WriteString("common", "zhucema", value, fileName);
            }
        }

        /// <summary>
        /// 注册日期(yyyyMMdd)
        /// </summary>
        public DateTime registeDate
        {
            get { return _registeDate; }
            set
            {
                _registeDate = value;
                // The date is written as yyyyMMdd and encrypted; init decrypts and parses it the
                // same way, so the time of day is lost.
                IniFileHelper.WriteString("common", "registeDate", EncodeAndDecode.ConfigEncrypt(value.ToString("yyyyMMdd")), fileName);
            }
        }

        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="salt"></param>
        /// <param name="mCode"></param>
        /// <param name="register"></param>
        /// <returns></returns>
        public string register(string salt, string mCode, string register)
        {
            // Only checks the code; this method neither stores the code nor sets registeDate.
            if (string.IsNullOrWhiteSpace(register) || string.IsNullOrWhiteSpace(mCode))
            {
                return "注册码及机器码不可为空";
            }
            else
            {
                string days = PCSystem.DeTextToString(register, salt, mCode);
                if (string.IsNullOrWhiteSpace(days))
                {
                    return "错误的注册码";
                }
                else
                {
                    // Only the text before the first underscore is the day count: "30_ABC" gives
                    // "30", and "30" with no underscore is used whole.
                    string t1 = "";
                    if (days.Contains("_"))
                    {
                        t1 = days.Substring(0, days.IndexOf('_'));
                    }
                    else
                    {
                        t1 = days;
                    }
                    int d = 0;
                    // Non-numeric text leaves d at 0, which the d <= 0 branch rejects.
                    int.TryParse(t1, out d);
                    // A count of 9999 returns success at once.
                    if(d == 9999)
                    {
                        return string.Empty;
                    }
                    else if (d <= 0)
                    {
                        return "错误的注册码";
                    }
                }
                // Any positive count is accepted here without an expiry check.
                return string.Empty;
            }
        }

        /// <summary>
        /// 注册码检查
        /// </summary>
        /// <param name="salt"></param>
        /// <param name="mCode"></param>
        /// <param name="register"></param>
        /// <returns></returns>
        public string checkRegister(string salt, string mCode, string register)
        {
            // Year < 2000 catches the DateTime.MinValue that init leaves when no valid date was
            // stored.
            if (registeDate.Year < 2000 || string.IsNullOrWhiteSpace(register) || string.IsNullOrWhiteSpace(mCode))
            {
                return "请先注册";
            }
            else
            {
                string days = PCSystem.DeTextToString(register, salt, mCode);
                if (string.IsNullOrWhiteSpace(days))
                {
                    return "错误的注册码";
                }
                else
                {
                    string t1 = "";
                    if (days.Contains("_"))
                    {
                        t1 = days.Substring(0, days.IndexOf('_'));
                    }
                    else
                    {
                        t1 = days;
                    }
                    int d = 0;
                    // Here a count of 0 or unparsable text is not rejected as invalid. It only
                    // leads to the expiry test, which fails as soon as any time has passed since
                    // registeDate.
                    int.TryParse(t1, out d);
                    if(d == 9999)
                    {
                        return string.Empty;
                    }
                    else if (d < 0)
                    {
                        return "错误的注册码";
                    }
                    else if (new TimeSpan(DateTime.Now.Ticks - registeDate.Ticks).TotalDays > d)
                    {
                        // Reached when the fractional days since registeDate exceed d. With d =
                        // 30, a registration 30.5 days ago gives 30.5 > 30 and this message; 20
                        // days ago falls through to success.
                        return "注册码已过期";
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 注册码检查
        /// </summary>
        /// <param name="salt"></param>
        /// <param name="mCode"></param>
        /// <param name="register"></param>
        /// <param name="extraInfo">备注信息(后几位)</param>
        /// <returns></returns>
        public string checkRegister(string salt, string mCode, string register, out string extraInfo)
        {
            // Same checks as the three-argument overload. extraInfo is filled before the count is
            // tested, so it is returned even when the count then proves invalid or expired. It
            // stays empty if decoding fails or the text has no underscore.
            extraInfo = "";
            if (registeDate.Year < 2000 || string.IsNullOrWhiteSpace(register) || string.IsNullOrWhiteSpace(mCode))
            {
                return "请先注册";
            }
            else
            {
                string days = PCSystem.DeTextToString(register, salt, mCode);
                if (string.IsNullOrWhiteSpace(days))
                {
                    return "错误的注册码";
                }
                else
                {
                    string t1 = "";
                    if (days.Contains("_"))
                    {
                        t1 = days.Substring(0, days.IndexOf('_'));
                        // Everything after the first underscore: "30_ABC" gives "ABC".
                        extraInfo = days.Substring(days.IndexOf('_') + 1);
                    }
                    else
                    {
                        t1 = days;
                    }
                    int d = 0;
                    int.TryParse(t1, out d);
                    if (d == 9999)
                    {
                        return string.Empty;
                    }
                    else if (d < 0)
                    {
                        return "错误的注册码";
                    }
                    else if (new TimeSpan(DateTime.Now.Ticks - registeDate.Ticks).TotalDays > d)
                    {
                        return "注册码已过期";
                    }
                }
                return string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// 数据库连接
        /// </summary>
        public string ConnectionString
        {
            get { return _ConnectionString; }
            set
            {
                _ConnectionString = value;
                // Encrypted before writing; init decrypts it when loading.
                IniFileHelper.WriteString("common", "dbString", EncodeAndDecode.ConfigEncrypt(value), fileName);
            }
        }

        /// <summary>
        /// 开发人员模式
        /// </summary>
        public bool devMode
        {
            get { return _devMode; }
            set
            {
                _devMode = value;
                IniFileHelper.WriteBool("common", "devMode", value, fileName);
            }
        }
        #endregion

        /// <summary>
        /// Only getValue and setValue use this. The built-in properties and init always use the
        /// literal "common", so an override moves only the subclass's own keys.
        /// </summary>
        protected virtual string section
        {
            get
            {
                return "common";
            }
        }
        #region 方法

        /// <summary>
        /// 获取配置项的值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="itemName">配置项key</param>
        /// <param name="defaultValue">默认值</param>
        /// <returns></returns>
        protected T getValue<T>(string itemName, T defaultValue)
        {
            // Chooses by T. Int32 and String use IniFileHelper's typed getters, and enums are read
            // as integers. Any other T returns default(T) without reading the file or using
            // defaultValue.
            T value = default(T);
            Type type = typeof(T);
            if (type.Name.Equals("Int32"))
            {
                value = (T)Convert.ChangeType(IniFileHelper.GetInt(section, itemName, Convert.ToInt32(defaultValue), fileName), type);
            }
            else if (type.Name.Equals("String"))
            {
                value = (T)Convert.ChangeType(IniFileHelper.GetString(section, itemName, Convert.ToString(defaultValue), fileName), type);
            }
            else if (type.IsEnum)
            {
                int number = IniFileHelper.GetInt(section, itemName, Convert.ToInt32(defaultValue), fileName);
                // Enum.Parse accepts a number string even when no member has that value, so an
                // out-of-range stored number gives an undefined enum value and no error.
                value = (T)Enum.Parse(type, number.ToString());
            }
            return value;
        }

        /// <summary>
        /// 保存配置项
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="value"></param>
        protected void setValue(string itemName, object value)
        {
            // A null value writes nothing and leaves the existing entry. Enums are written as
            // integers so getValue can read them back; everything else is written as ToString
            // text.
            if (value != null)
            {
                if (value is Enum)
                {
                    IniFileHelper.WriteInt(section, itemName, (int)value, fileName);
                }
                else
                {
                    IniFileHelper.WriteString(section, itemName, value.ToString(), fileName);
                }
            }
        }
        #endregion

        /// <summary>
        /// 初始化配置文件
        /// </summary>
        /// <param name="fileName"></param>
        public virtual void init(string fileName)
        {
            // Assigned first because every read below and every setter depends on it.
            this.fileName = fileName;
            // A missing key defaults to LogLevel.Info.
            _logLevel = (Log.LogLevel)IniFileHelper.GetInt("common", "logLevel", (int)Log.LogLevel.Info, fileName);
            Logger.logLevel = _logLevel;

            _autoStart = IniFileHelper.GetBool("common", "autoStart", false, fileName);
            // softName and companyName go through their setters, so loading writes each value
            // straight back to the file. The other fields are set directly and cause no write.
            softName = IniFileHelper.GetString("common", "softName", "", fileName);
            companyName = IniFileHelper.GetString("common", "companyName", "", fileName);

            _machineCode = IniFileHelper.GetString("common", "machineCode", "", fileName);
            _registerCode = IniFileHelper.GetString("common", "zhucema", "", fileName);
            // Preset to MinValue. TryParseExact below also yields MinValue whenever parsing fails.
            _registeDate = DateTime.MinValue;
            _devMode = IniFileHelper.GetBool("common", "devMode", false, fileName);
            _ConnectionString = EncodeAndDecode.ConfigDecrypt(IniFileHelper.GetString("common", "dbString", "", fileName));

            // The default for a missing key is MinValue encrypted in the same yyyyMMdd form. An
            // unparsable value leaves MinValue, and checkRegister then returns its register-first
            // message because the year is below 2000.
            DateTime.TryParseExact(EncodeAndDecode.ConfigDecrypt(IniFileHelper.GetString("common", "registeDate", EncodeAndDecode.ConfigEncrypt(DateTime.MinValue.ToString("yyyyMMdd")), fileName)), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _registeDate);
        }
    }
}
