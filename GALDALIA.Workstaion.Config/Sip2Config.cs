/*
 * Holds the SIP2 connection and circulation settings, loading every value from the SIP2 section of
 * the INI file named by AppConfig.Instance once in the constructor, and writing a value back as
 * soon as its property is set. Each read passes its own default; flags are stored as 1 or 0,
 * separators as one-character strings and the protocol type as its integer. Each instance keeps
 * its own copies of the values. A new Sip2Config sees changes made through another instance only
 * because that instance's setters have already written them to the file.
 */
using System.Text;
using DalsaVo;

namespace GALDALIA.Workstaion.Config
{
	public class Sip2Config
	{
		/// <summary>
		/// Only reads happen here and nothing is written, so the file gains a key only after the
		/// matching setter runs.
		/// </summary>
		public Sip2Config()
		{
			_location = IniFileHelper.GetString("SIP2", "location", "00001", AppConfig.Instance.configFileName);
			_username = IniFileHelper.GetString("SIP2", "username", "admin", AppConfig.Instance.configFileName);
			_password = IniFileHelper.GetString("SIP2", "password", "admin", AppConfig.Instance.configFileName);
			_sip2Ip = IniFileHelper.GetString("SIP2", "ip", "127.0.0.1", AppConfig.Instance.configFileName);
			_sip2port = IniFileHelper.GetInt("SIP2", "port", 2000, AppConfig.Instance.configFileName);
			_sip2code = IniFileHelper.GetString("SIP2", "sip2code", "UTF-8", AppConfig.Instance.configFileName);
			// char.Parse throws FormatException unless the stored text is exactly one character,
			// so a value such as "||" or an empty string makes the whole constructor fail; the
			// default "|" parses to '|'.
			_spliteChar = char.Parse(IniFileHelper.GetString("SIP2", "spliteChar", "|", AppConfig.Instance.configFileName));
			_MutilSplite = char.Parse(IniFileHelper.GetString("SIP2", "MutilSplite", "^", AppConfig.Instance.configFileName));
			// Only the integer 1 counts as true: a stored 1 gives true, while 0, 2 or -1 all give
			// false. Every flag read below follows the same rule.
			_patronPassword = IniFileHelper.GetInt("SIP2", "patronPassword", 1, AppConfig.Instance.configFileName) == 1;
			_isSendIDCardPicture = IniFileHelper.GetInt("SIP2", "IsSendIDCardPicture", 0, AppConfig.Instance.configFileName) == 1;
            _showPicture = IniFileHelper.GetInt("SIP2", "showPicture", 1, AppConfig.Instance.configFileName) == 1;
            // The key is userLogin even though the field and property are named for requesting
            // login; the requestLogin setter writes this same key.
            _requstLogin = IniFileHelper.GetInt("SIP2", "userLogin", 0, AppConfig.Instance.configFileName) == 1;
            _isautoLogin = IniFileHelper.GetInt("SIP2", "autoLogin", 1, AppConfig.Instance.configFileName) == 1;
            _writeDeviceTimes = IniFileHelper.GetInt("SIP2", "writeDeviceTimes", 3, AppConfig.Instance.configFileName);
            _refreshInter = IniFileHelper.GetInt("SIP2", "refreshInter", 1, AppConfig.Instance.configFileName);
            _RenewalMonth = IniFileHelper.GetInt("SIP2", "RenewalMonth", 3, AppConfig.Instance.configFileName);
            _secondAuth = IniFileHelper.GetInt("SIP2", "secondAuth", 1, AppConfig.Instance.configFileName) == 1;
            _precheck = IniFileHelper.GetInt("SIP2", "precheck", 1, AppConfig.Instance.configFileName) == 1;
            // The integer is cast without a range check: 0 gives Standard, 1 (the default) gives
            // BCSIP2, 2 gives TCSIP2, and any other number is kept as an unnamed SIP2Type value.
            _sip2Type = (SIP2Type)IniFileHelper.GetInt("SIP2", "sip2Type", 1, AppConfig.Instance.configFileName);
            _inStoreFlag = IniFileHelper.GetString("SIP2", "inStoreFlag", "03", AppConfig.Instance.configFileName);
            _readerIdType = IniFileHelper.GetInt("SIP2", "readerIdType", 0, AppConfig.Instance.configFileName);
            _autoConnect = IniFileHelper.GetInt("SIP2", "autoConnect", 3, AppConfig.Instance.configFileName);
		}

        /// <summary>
        /// Loaded from key autoConnect with 3 passed as the default.
        /// </summary>
        private int _autoConnect;
        /// <summary>
        /// 重启次数
        /// </summary>
        public int autoConnect
        {
            get { return _autoConnect; }
            // As in every setter below, the field is assigned before the file write. If the write
            // throws, this object already holds the new value while the file keeps the old one.
            set
            {
                _autoConnect = value;
                IniFileHelper.WriteInt("SIP2", "autoConnect", value, AppConfig.Instance.configFileName);
            }
        }

        private SIP2Type _sip2Type;
        /// <summary>
        /// SIP2类型
        /// 0 标准SIP2
        /// 1 BCSIP2
        /// </summary>
        public SIP2Type sip2Type
        {
            get { return _sip2Type; }
            set
            {
                _sip2Type = value;
                // (int)value stores the enum's number, so setting TCSIP2 writes 2, which the
                // constructor casts back to TCSIP2.
                IniFileHelper.WriteInt("SIP2", "sip2Type", (int)value , AppConfig.Instance.configFileName);
            }
        }

        /// <summary>
        /// Because this field is public, assigning it directly changes the value in memory only;
        /// the file write happens only through the readerIdType setter.
        /// </summary>
        public int _readerIdType;
        /// <summary>
        /// 刷证件时读者的发送方式
        /// 根据SIP2.2的编码格式(0代表本地编码，1代表SIP2.2编码)
        /// </summary>
        public int readerIdType
        {
            get { return _readerIdType; }
            set
            {
                _readerIdType = value;
                IniFileHelper.WriteInt("SIP2", "readerIdType", value, AppConfig.Instance.configFileName);
            }
        }

        private bool _secondAuth;
        /// <summary>
        /// 通过自助柜台二次认证
        /// </summary>
        public bool secondAuth
        {
            get { return _secondAuth; }
            set
            {
                _secondAuth = value;
                // Writing 1 or 0 matches the ==1 test in the constructor, so true is stored as 1
                // and read back as true, and false as 0.
                IniFileHelper.WriteInt("SIP2", "secondAuth", value ? 1 : 0, AppConfig.Instance.configFileName);
            }
        }
        private bool _showPicture;
        public bool showPicture
        {
            get { return _showPicture; }
            set
            {
                _showPicture = value;
                IniFileHelper.WriteInt("SIP2", "showPicture", value ? 1 : 0, AppConfig.Instance.configFileName);
            }
        }
        private bool _isSendIDCardPicture;
        public bool IsSendIDCardPicture
        {
            get { return _isSendIDCardPicture; }
            set
            {
                _isSendIDCardPicture = value;
                IniFileHelper.WriteInt("SIP2", "IsSendIDCardPicture", value ? 1 : 0, AppConfig.Instance.configFileName);
            }
        }
        private bool _patronPassword;
        public bool PatronPassword
        {
            get { return _patronPassword; }
            set
            {
                _patronPassword = value;
                // The key is spelled patronPassword, the same as in the constructor, so the value
                // survives a reload.
                IniFileHelper.WriteInt("SIP2", "patronPassword", value ? 1 : 0, AppConfig.Instance.configFileName);
            }
        }

        private string _location;
        /// <summary>
        /// Institution
        /// </summary>
        public string location
        {
            get { return _location; }
            set
            {
                _location = value;
                // Stored under key location, with "00001" as the constructor's default.
                IniFileHelper.WriteString("SIP2", "location", value, AppConfig.Instance.configFileName);
            }
        }

        private string _username;
        public string username
        {
            get { return _username; }
            set
            {
                _username = value;
                IniFileHelper.WriteString("SIP2", "username", value, AppConfig.Instance.configFileName);
            }
        }

        private string _password;
        public string password
        {
            get { return _password; }
            set
            {
                _password = value;
                IniFileHelper.WriteString("SIP2", "password", value, AppConfig.Instance.configFileName);
            }
        }

        private bool _requstLogin;
        public bool requestLogin
        {
            get { return _requstLogin; }
            set
            {
                _requstLogin = value;
                // Writes userLogin, the key the constructor reads into _requstLogin, so the
                // property name and the key differ.
                IniFileHelper.WriteInt("SIP2", "userLogin", value ? 1 : 0, AppConfig.Instance.configFileName);
            }
        }
        private bool _isautoLogin;
        public bool AutoLogin
        {
            get { return _isautoLogin; }
            set
            {
                _isautoLogin = value;
                IniFileHelper.WriteInt("SIP2", "autoLogin", value ? 1 : 0, AppConfig.Instance.configFileName);
            }
        }

        private string _sip2Ip;
        /// <summary>
        /// SIP2服务器的Ip
        /// </summary>
        public string sip2Ip
        {
            get { return _sip2Ip; }
            set
            {
                _sip2Ip = value;
                // The address goes under key ip and the port under key port; these names, not the
                // property names, are what the constructor reads.
                IniFileHelper.WriteString("SIP2", "ip", value, AppConfig.Instance.configFileName);
            }
        }
        
        private int _sip2port;
        /// <summary>
        /// SIP2服务器的端口
        /// </summary>
        public int sip2Port
        {
            get { return _sip2port; }
            set
            {
                _sip2port = value;
                // The port is stored as a plain integer, with 2000 as the constructor's default;
                // no range check happens here.
                IniFileHelper.WriteInt("SIP2", "port", value, AppConfig.Instance.configFileName);
            }
        }

        private string _sip2code;
        /// <summary>
        /// SIP2编码
        /// </summary>
        public string sip2Code
        {
            get { return _sip2code; }
            set
            {
                _sip2code = value;
                IniFileHelper.WriteString("SIP2", "sip2Code", value, AppConfig.Instance.configFileName);
            }
        }

        private string _inStoreFlag;
        /// <summary>
        /// 入库标识
        /// </summary>
        public string inStoreFlag
        {
            get { return _inStoreFlag; }
            set
            {
                _inStoreFlag = value;
                // Kept as text, so a leading zero survives: the default "03" is stored and read
                // back as "03", not as 3.
                IniFileHelper.WriteString("SIP2", "inStoreFlag", value, AppConfig.Instance.configFileName);
            }
        }


        private char _spliteChar;
        public char SpliteChar
        {
            get { return _spliteChar; }
            set
            {
                _spliteChar = value;
                // ToString writes one character, which char.Parse in the constructor turns back
                // into the same char; '^' is stored as "^".
                IniFileHelper.WriteString("SIP2", "spliteChar", value.ToString() , AppConfig.Instance.configFileName);
            }
        }

        private char _MutilSplite;
        public char MutilSplite
        {
            get { return _MutilSplite; }
            set
            {
                _MutilSplite = value;
                IniFileHelper.WriteString("SIP2", "MutilSplite", value.ToString(), AppConfig.Instance.configFileName);
            }
        }

        private int _writeDeviceTimes;
        /// <summary>
        /// 写设备尝试的次数
        /// </summary>
        public int writeDeviceTimes
        {
            get { return _writeDeviceTimes; }
            set
            {
                _writeDeviceTimes = value;
                // Key writeDeviceTimes, with 3 as the constructor's default; any integer,
                // including zero or a negative one, is stored unchanged.
                IniFileHelper.WriteInt("SIP2", "writeDeviceTimes", value, AppConfig.Instance.configFileName);
            }
        }

        private int _refreshInter;
        /// <summary>
        /// SIP2写设备时间间隔
        /// </summary>
        public int refreshInter
        {
            get { return _refreshInter; }
            set
            {
                _refreshInter = value;
                // Key refreshInter, with 1 as the constructor's default.
                IniFileHelper.WriteInt("SIP2", "refreshInter", value, AppConfig.Instance.configFileName);
            }
        }


        private int _RenewalMonth;
        public int RenewalMonth
        {
            get { return _RenewalMonth; }
            set
            {
                _RenewalMonth = value;
                // Key RenewalMonth, with 3 as the constructor's default.
                IniFileHelper.WriteInt("SIP2", "RenewalMonth", value, AppConfig.Instance.configFileName);
            }
        }

        private bool _precheck;
        /// <summary>
        /// 外借前验证图书是否在架
        /// </summary>
        public bool precheck
        {
            get { return _precheck; }
            set
            {
                _precheck = value;
                // Stored as 1 or 0 under key precheck; the constructor's default is 1, so true is
                // the value in memory until the file says otherwise.
                IniFileHelper.WriteInt("SIP2", "precheck", value ? 1 : 0, AppConfig.Instance.configFileName);
            }
        }
	}
}
