/*
 * Holds the program's cataloguing settings as one shared instance. Most values are read from the
 * "UnionCatalog" section of an INI file, and each setter writes its value back to that file at
 * once. The private constructor links the MARC mapping and Z39.50 server configuration singletons.
 * init must run first, since it records the file name that every setter writes to. init loads
 * values in a fixed order and stops early, returning a message, if either linked configuration
 * fails to load. The infoDic property builds column display names from the MARC mapping, while
 * bookDic is a fixed table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DalsaVo;
using Galdalia.Marc;
using Galdalia.Z3950;

namespace PeldaVan.Config
{
    public class AppConfig
    {
        /// <summary>
        /// Created once during static initialization; because the constructor is private, this is
        /// the only instance and every caller shares its state.
        /// </summary>
        public static readonly AppConfig Instance = new AppConfig();

        // 构造方法
        private AppConfig()
        {
            // Only the references are taken here; both configurations are loaded later in init
            // from ApplicationFilePath.configPath, not from the INI file passed to init.
            marcConfig = MarcMappingConfig.Instance;
            z3950Config = Z3950ServerConfig.Instance;
        }

        //系统配置参数
        private string fileName; //配置文件名
        private bool _getServerBookInfo;
        private bool _getLocalBookInfo;
        private bool _showAddList;
        private string _ConnectionString;
        private string _unionTableName;
        private int _addCount;
        private int _recordId;
        private string _currentStore;
        private int _indexType;
        /// <summary>
        /// _currentID, _loginUser and _loginPwd are public fields, so code can assign them directly
        /// without the INI write that the matching properties perform.
        /// </summary>
        public string _currentID;
        private string _batchNum;
        private bool _autoNextId;
        private bool _debugModel;
        public string _loginUser;
        public string _loginPwd;
        private bool _zchInStore;
        private bool _searchBytitle;

        // 属性
        public MarcMappingConfig marcConfig { get; private set; }
        public Z3950ServerConfig z3950Config { get; private set; }
        /// <summary>
        /// Only init sets these, and only to true; nothing resets them. Because init stops at the
        /// first failure, z3950Error can be true only if the MARC configuration loaded.
        /// </summary>
        public bool marcError { get; private set; }
        public bool z3950Error { get; private set; }

        // 初始化
        public string init(string filename)
        {
            fileName = filename;
            // Flags are stored as integers and only exactly 1 reads as true, so a stored 2 or -1
            // becomes false. This flag defaults to 1 (true) when the key is missing.
            _getServerBookInfo = IniFileHelper.GetInt("UnionCatalog", "getServerBookInfo", 1, fileName) == 1 ? true : false;
            _getLocalBookInfo = IniFileHelper.GetInt("UnionCatalog", "getLocalBookInfo", 1, fileName) == 1 ? true : false;
            _debugModel = IniFileHelper.GetInt("UnionCatalog", "debugModel", 0, fileName) == 1 ? true : false;
            _searchBytitle = IniFileHelper.GetInt("UnionCatalog", "searchBytitle", 0, fileName) == 1 ? true : false;
            _unionTableName = IniFileHelper.GetString("UnionCatalog", "unionTableName", "tb_info", fileName);
            // Assigning through the ConnectionString property, not the field, makes its setter
            // encrypt the decoded value again and write it back to dbString. The parameter
            // filename and the field fileName hold the same value by this point.
            ConnectionString = EncodeAndDecode.ConfigDecrypt(IniFileHelper.GetString("UnionCatalog", "dbString", "", filename));
            _recordId = IniFileHelper.GetInt("UnionCatalog", "recordId", 1000, fileName);
            _currentID = IniFileHelper.GetString("UnionCatalog", "currentID", "00001", filename);
            // When no batch number is stored, today's date is used. The "yyy" pattern prints at
            // least three year digits, so a four-digit year still appears in full.
            _batchNum = IniFileHelper.GetString("UnionCatalog", "batchNum", DateTime.Now.ToString("yyyMMdd"), filename);
            _indexType = IniFileHelper.GetInt("UnionCatalog", "indexType", 0, filename);
            // On failure init returns at once. Every setting read after this point (addCount,
            // autoNextId, loginUser, loginPwd, zchInStore, showAddList, currentStore) stays at its
            // type default: false, 0 or null.
            if (!marcConfig.init(ApplicationFilePath.configPath))
            {
                marcError = true;
                return "marc配置获取异常";
            }
            if (!z3950Config.init(ApplicationFilePath.configPath))
            {
                z3950Error = true;
                return "z3950服务器获取异常";
            }
            // Reached only when both the MARC and Z39.50 configurations loaded successfully.
            _addCount = IniFileHelper.GetInt("UnionCatalog", "addCount", 1, fileName);
            _autoNextId = IniFileHelper.GetInt("UnionCatalog", "autoNextId", 1, fileName) == 1 ? true : false;
            _loginUser = IniFileHelper.GetString("UnionCatalog", "loginUser", "", filename);
            _loginPwd = EncodeAndDecode.ConfigDecrypt(IniFileHelper.GetString("UnionCatalog", "loginPwd", "", filename));
            _zchInStore = IniFileHelper.GetInt("UnionCatalog", "zchInStore", 0, fileName) == 1 ? true : false;
            _showAddList = IniFileHelper.GetInt("UnionCatalog", "showAddList", 0, fileName) == 1 ? true : false;
            _currentStore = IniFileHelper.GetString("UnionCatalog", "currentStore", "", filename);
            // An empty string means success; any other return value is an error message for the
            // caller to show.
            return string.Empty;
        }

        // 线上获取图书信息
        public bool getServerBookInfo
        {
            get { return _getServerBookInfo; }
            set
            {
                _getServerBookInfo = value;
                // Every setter follows this pattern: it updates the in-memory value, then writes
                // it to the INI file at once. Setting a property before init runs writes with
                // fileName still null.
                IniFileHelper.WriteInt("UnionCatalog", "getServerBookInfo", value ? 1 : 0, fileName);
            }
        }

        // 本地获取图书信息
        public bool getLocalBookInfo
        {
            get { return _getLocalBookInfo; }
            set
            {
                _getLocalBookInfo = value;
                IniFileHelper.WriteInt("UnionCatalog", "getLocalBookInfo", value ? 1 : 0, fileName);
            }
        }

        // 自动显示待添加书目
        public bool showAddList
        {
            get { return _showAddList; }
            set
            {
                _showAddList = value;
                IniFileHelper.WriteInt("UnionCatalog", "showAddList", value ? 1 : 0, fileName);
            }
        }

        // 数据库连接字符串
        public string ConnectionString
        {
            get { return _ConnectionString; }
            set
            {
                _ConnectionString = value;
                // The connection string is held decrypted in memory but written to the file only
                // in its ConfigEncrypt form, matching the ConfigDecrypt call in init.
                IniFileHelper.WriteString("UnionCatalog", "dbString", EncodeAndDecode.ConfigEncrypt(value), fileName);
            }
        }

        // 联合编目数据表名
        public string unionTableName
        {
            get { return _unionTableName; }
            set
            {
                _unionTableName = value;
                // The table name is written to the file as plain text, with no encryption.
                IniFileHelper.WriteString("UnionCatalog", "unionTableName", value, fileName);
            }
        }

        // 批量添加数量
        public int addCount
        {
            get { return _addCount; }
            set
            {
                _addCount = value;
                IniFileHelper.WriteInt("UnionCatalog", "addCount", value, fileName);
            }
        }

        // 当前编目员id
        public int recordId
        {
            get { return _recordId; }
            set
            {
                _recordId = value;
                // Defaults to 1000 when the key is missing, per the read in init.
                IniFileHelper.WriteInt("UnionCatalog", "recordId", value, fileName);
            }
        }

        // 当前馆藏地代码
        public string currentStore
        {
            get { return _currentStore; }
            set
            {
                _currentStore = value;
                IniFileHelper.WriteString("UnionCatalog", "currentStore", value, fileName);
            }
        }

        // 当前ID结构
        public int IndexType
        {
            get { return _indexType; }
            set
            {
                _indexType = value;
                IniFileHelper.WriteInt("UnionCatalog", "indexType", value, fileName);
            }
        }

        // 当前编目ID
        public string currentID
        {
            get { return _currentID; }
            set
            {
                _currentID = value;
                // Writes to the same key that init reads with the default "00001", so a value set
                // here is what the next init loads.
                IniFileHelper.WriteString("UnionCatalog", "currentID", value, fileName);
            }
        }

        // 当前编目批次
        public string batchNum
        {
            get { return _batchNum; }
            set
            {
                _batchNum = value;
                IniFileHelper.WriteString("UnionCatalog", "batchNum", value, fileName);
            }
        }

        // 自动申请下一个ID
        public bool autoNextId
        {
            get { return _autoNextId; }
            set
            {
                _autoNextId = value;
                IniFileHelper.WriteInt("UnionCatalog", "autoNextId", value ? 1 : 0, fileName);
            }
        }

        // 调试模式
        public bool debugModel
        {
            get { return _debugModel; }
            set
            {
                _debugModel = value;
                IniFileHelper.WriteInt("UnionCatalog", "debugModel", value ? 1 : 0, fileName);
            }
        }

        // 登陆用户
        public string loginUser
        {
            get { return _loginUser; }
            set
            {
                _loginUser = value;
                IniFileHelper.WriteString("UnionCatalog", "loginUser", value, fileName);
            }
        }

        // 登陆密码
        public string loginPwd
        {
            get { return _loginPwd; }
            set
            {
                _loginPwd = value;
                // The password is written encrypted and kept decrypted in memory, the same as
                // ConnectionString.
                IniFileHelper.WriteString("UnionCatalog", "loginPwd", EncodeAndDecode.ConfigEncrypt(value), fileName);
            }
        }

        // 索书号是否入库
        public bool zchInStore
        {
            get { return _zchInStore; }
            set
            {
                _zchInStore = value;
                IniFileHelper.WriteInt("UnionCatalog", "zchInStore", value ? 1 : 0, fileName);
            }
        }

        // 按题名查询在线图书信息
        public bool searchBytitle
        {
            get { return _searchBytitle; }
            set
            {
                _searchBytitle = value;
                IniFileHelper.WriteInt("UnionCatalog", "searchBytitle", value ? 1 : 0, fileName);
            }
        }

        // 编目表字段的显示名称：取自MARC字段对应
        public Dictionary<string, string> infoDic
        {
            get
            {
                // A new dictionary is built on every read. Each access costs one pass over
                // marcDic, and changes a caller makes to the result never reach the configuration.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                foreach (MarcFieldMapping item in marcConfig.marcDic.Values)
                {
                    // Mappings with no database column are skipped. When two MARC fields map to
                    // the same column, the one met first while enumerating marcDic.Values supplies
                    // the display name, and later ones are ignored rather than throwing on a
                    // duplicate key.
                    if (!string.IsNullOrEmpty(item.DBFieldName) && !dic.ContainsKey(item.DBFieldName))
                    {
                        dic.Add(item.DBFieldName, item.MappingFieldName);
                    }
                }
                return dic;
            }
        }

        // 典藏表字段的显示名称
        public Dictionary<string, string> bookDic { get; } = new Dictionary<string, string>
        {
            { "barid", "条码号" }, { "place", "索书号" }, { "store", "馆藏地" }, { "state", "状态" },
            { "zj_mny", "租金" }, { "batch", "批次" }, { "ipt_tme", "入藏时间" }, { "user_id", "操作员" }
        };
    }
}
