/*
 * Converts between Tb_info catalogue records and CnMarc records through the field map in
 * AppConfig.Instance.marcConfig.marcDic. It also builds bulk lists of MARC text with one record
 * per line, runs the embedded database init script, and lists series titles. The conversions use
 * Json.NET to reach Tb_info properties by the mapped DBFieldName, so only mapped names that exist
 * as serialized properties take part. getMarcList and getMarcListWith905 fill the caller's list,
 * publish progress through the event aggregator and write generated marctext back to tb_info in
 * one batch at the end. Each new MARC record draws its 001 number from AppConfig.Instance.recordId
 * and advances it.
 */
using DalsaVo;
using DalsaVo.Events;
using Galdalia.BLL;
using Galdalia.Marc;
using Galdalia.Marc.Model;
using Galdalia.Model;
using Galdalia.Z3950;
using GALDALIA.DBUtility;
using PeldaVan.Config;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using Elremex.UI.Event;

namespace PeldaVan.Service
{
    public class BookFindManagement
    {
        /// <summary>
        /// Loads titles with their MARC text for getMarcList.
        /// </summary>
        Galdalia.BLL.Tb_infoBLL bll = new Tb_infoBLL();
        /// <summary>
        /// Loads copy rows for getMarcListWith905.
        /// </summary>
        Galdalia.BLL.Tb_bookstore_BLL bookBll = new Tb_bookstore_BLL();
        /// <summary>
        /// Matches a line holding only GO, in any case and with surrounding spaces; init splits its
        /// script there because GO is a client batch separator that SQL Server does not accept
        /// inside a command.
        /// </summary>
        private readonly Regex _sqlScriptSplitRegEx = new Regex(@"^\s*GO\s*$", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
        public DBFindBook dbFindBook { get; private set; }
        public BcFindBook_Json z3950 { get; private set; }

        public BookFindManagement()
        {

            dbFindBook = new DBFindBook();
            z3950 = new BcFindBook_Json();



        }
        /// <summary>
        /// True when either local or server book lookup is switched on in AppConfig.
        /// </summary>
        public bool enable
        {
            get
            {
                return AppConfig.Instance.getLocalBookInfo || AppConfig.Instance.getServerBookInfo;
            }
        }

        /// <summary>
        /// Copies MARC subfield data into info by serializing it to JSON, setting each mapped
        /// property and deserializing a new object, which is why info is passed by ref. A mapped
        /// subfield missing from the record clears its property to ""; properties with no mapping
        /// keep their values. marctext is then rebuilt from the record. Nothing happens when either
        /// argument is null.
        /// </summary>
        public void marc2Info(CnMarc marc, ref Tb_info info)
        {
            if (marc != null && info != null)
            {
                JObject info_json = JObject.Parse(JsonConvert.SerializeObject(info));
                foreach (var m in AppConfig.Instance.marcConfig.marcDic.Values)
                {
                    // The JObject indexer returns null only for a name absent from the serialized
                    // object, so mappings to unknown properties are skipped.
                    if (!string.IsNullOrWhiteSpace(m.DBFieldName) && info_json[m.DBFieldName] != null)
                    {
                        Subfield sub = marc.FindSubfield(m.FieldName, m.SubFieldName);
                        if (sub != null)
                        {
                            info_json[m.DBFieldName] = sub.data;
                        }
                        else
                        {
                            info_json[m.DBFieldName] = "";
                        }
                    }
                }
                info = JsonConvert.DeserializeObject<Tb_info>(info_json.ToString());
                info.marctext = marc.BuildCnmarc();
            }
        }
        /// <summary>
        /// Builds an empty record for new entry: default leader, 001/005 from the current recordId,
        /// then one empty subfield per mapped field. Each call advances recordId by one.
        /// </summary>
        public CnMarc getTemplate()
        {
            CnMarc cnmarc = new CnMarc();
            cnmarc.recordLabel.setDefault();
            cnmarc.add001and005(AppConfig.Instance.recordId++);
            foreach (var m in AppConfig.Instance.marcConfig.marcDic.Values)
            {
                // 001 and 005 were already added with the record number, so mapped entries for
                // them are skipped.
                if (!m.FieldName.Equals("001") && !m.FieldName.Equals("005"))
                {
                    cnmarc.autoUpdateOrAddSubField(false, m.FieldName, m.SubFieldName, "", "");
                }
            }

            return cnmarc;
        }
        public void info2MarcText(Tb_info info, bool checckValue)
        {
            CnMarc cnmarc = info2Marc(info, checckValue);
            if (cnmarc != null)
            {
                info.marctext = cnmarc.BuildCnmarc();
            }

        }
        /// <summary>
        /// Returns null only for a null info. Without marctext, a new record is built and every
        /// mapped subfield is written, blanks included. With marctext, that text is parsed and only
        /// non-blank mapped values are overlaid, so empty properties do not wipe data the record
        /// already holds; there checckValue also triggers removeInvalidFields.
        /// </summary>
        public CnMarc info2Marc(Tb_info info, bool checckValue)
        {
            CnMarc cnmarc = null;
            if (info != null)
            {
                if (string.IsNullOrWhiteSpace(info.marctext))
                {
                    cnmarc = new CnMarc();
                    cnmarc.recordLabel.setDefault();
                    cnmarc.add001and005(AppConfig.Instance.recordId++);
                    JObject info_json = JObject.Parse(JsonConvert.SerializeObject(info));
                    foreach (var m in AppConfig.Instance.marcConfig.marcDic.Values)
                    {
                        if (!m.FieldName.Equals("001") && !m.FieldName.Equals("005"))
                        {
                            string value = "";
                            if (!string.IsNullOrWhiteSpace(m.DBFieldName) && info_json[m.DBFieldName] != null)
                            {
                                value = info_json[m.DBFieldName].ToString();

                            }
                            cnmarc.autoUpdateOrAddSubField(checckValue, m.FieldName, m.SubFieldName, value, "");
                        }

                    }
                }
                else
                {
                    cnmarc = new CnMarc(info.marctext);
                    JObject info_json = JObject.Parse(JsonConvert.SerializeObject(info));
                    foreach (var m in AppConfig.Instance.marcConfig.marcDic.Values)
                    {
                        if (!string.IsNullOrWhiteSpace(m.DBFieldName))
                        {
                            if (info_json[m.DBFieldName] != null)
                            {
                                string value = info_json[m.DBFieldName].ToString();
                                if (!string.IsNullOrWhiteSpace(value))
                                {
                                    cnmarc.autoUpdateOrAddSubField(checckValue, m.FieldName, m.SubFieldName, value, "");
                                }
                            }
                        }
                    }
                    if (checckValue)
                    {
                        cnmarc.removeInvalidFields();
                    }
                }

            }
            return cnmarc;
        }

        /// <summary>
        /// Groups subfields by tag: the first call for a tag creates a field with two blank
        /// indicators, and later calls append to it, so all copies' subfields under one tag end up
        /// in one field.
        /// </summary>
        private void addField(Dictionary<string, Field> filedList, string tag, string id, string data)
        {
            Field field = null;
            if (filedList.ContainsKey(tag))
            {
                field = filedList[tag];
            }
            else
            {
                field = new Field();
                field.Tag = tag;
                field.Indicator = new string(' ', 2);
                filedList.Add(tag, field);
            }
            field.subList.Add(new Subfield(id, data));
        }

        /// <summary>
        /// Like getMarcList, but each record also gets holdings fields built from its copies.
        /// info905 must hold keys "id", "index" and "gcd", each giving a tag and subfield code, for
        /// barcode, place and store. An empty infolist is filled from all copies grouped by bk_id;
        /// a non-empty one has each item's copies loaded separately.
        /// </summary>
        public void getMarcListWith905(List<string> list, List<Tb_info> infolist, Dictionary<string, List<string>> info905)
        {
            if (list != null)
            {
                list.Clear();
                bool infoExist = false;
                if (infolist.Count != 0)
                {
                    infoExist = true;
                }
                else
                {
                    showProcessMsg("正在从数据库中读取数据...");
                    var infos = bookBll.GetAllInfoList();
                    Dictionary<int, Tb_info> dic = new Dictionary<int, Tb_info>();
                    // Each copy row carries its title data; the first copy of a bk_id creates the
                    // Tb_info and later ones join its bookList.
                    foreach (var b in infos)
                    {
                        if (dic.ContainsKey(b.bk_id))
                        {
                            dic[b.bk_id].bookList.Add(b);
                        }
                        else
                        {
                            Tb_info info=b.getTb_info();
                            info.bookList = new List<Tb_bookstore>();
                            info.bookList.Add(b);
                            dic.Add(info.bk_id,info);
                        }
                    }
                    infolist.AddRange(dic.Values);                    
                    showProcessMsg("读取数据完毕,开始获取Marc数据...");
                }
                List<CommandInfo> sqlList = new List<CommandInfo>();
                Dictionary<string, Field> filedList = new Dictionary<string, Field>();
                // Progress rises one percent each time the counter passes percent*step. With 250
                // records step is 2, so 1% is sent at the second record and 2% at the fourth.
                // Under 100 records step is 0 and percent rises with every record after the first.
                int step = infolist.Count / 100;
                int stepCount = 0;
                int percent = 0;
                foreach (var item in infolist)
                {
                    CnMarc marc = null;
                    // A record without marctext gets generated text now; the queued update
                    // captures that text before holdings fields and line-break substitution, so
                    // tb_info stores it without them.
                    if (string.IsNullOrWhiteSpace(item.marctext))
                    {
                        marc = info2Marc(item, true);
                        item.marctext = marc.BuildCnmarc();
                        CommandInfo cif = new CommandInfo();
                        cif.CommandText = "update tb_info set marctext=@marctext where bk_id=@bk_id";
                        cif.Parameters = new SqlParameter[]
						{
							new SqlParameter( "@marctext", item.marctext), 
							new SqlParameter( "@bk_id", item.bk_id)
						};
                        sqlList.Add(cif);
                    }
                    // A record with existing text is rebuilt with its old 905 fields dropped, so
                    // the holdings added below replace them instead of repeating them; a newly
                    // generated record is not stripped.
                    if (marc == null)
                    {
                        marc = info2Marc(item, true);
                        marc.removeFields("905");
                    }
                    if (infoExist)
                    {
                        item.bookList = new List<Tb_bookstore>();                        
                        item.bookList.AddRange(bookBll.GetModelList(string.Format("tb_info.bk_id='{0}'", item.bk_id)));
                    }
                    if (item.bookList.Count > 0)
                    {
                        filedList.Clear();
                        foreach (var book in item.bookList)
                        {
                            addField(filedList, info905["id"][0], info905["id"][1], book.barid);
                            addField(filedList, info905["index"][0], info905["index"][1], book.place);
                            addField(filedList, info905["gcd"][0], info905["gcd"][1], book.store);
                        }
                        // Holdings fields are appended after the existing ones, and marctext is
                        // rebuilt only when at least one was added.
                        marc.fields.AddRange(filedList.Values);
                        if (filedList.Count > 0)
                        {
                            item.marctext = marc.BuildCnmarc();
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(item.marctext))
                    {
                        // CR and LF become '_' so no entry in list contains a line break.
                        if (item.marctext.Contains('\r'))
                        {
                            item.marctext = item.marctext.Replace('\r', '_');
                        }
                        if (item.marctext.Contains('\n'))
                        {
                            item.marctext = item.marctext.Replace('\n', '_');
                        }
                        list.Add(item.marctext);
                    }
                    if (stepCount++ > percent * step && percent < 100)
                    {
                        percent++;
                        showProcessMsg(string.Format("正在获取Marc数据...已完成{0}%", percent));
                    }
                }
                if (sqlList.Count > 0)
                {
                    showProcessMsg("获取完毕，正在更新数据库...");
                    DbHelperSQL.ExecuteSqlTran(sqlList);
                }
            }
        }

        /// <summary>
        /// Publishes a progress text on the ProcessEvent of the shared EventAggregator.
        /// </summary>
        private void showProcessMsg(string msg)
        {
            EventAggregator.Instance.GetEvent<Elremex.UI.Event.ProcessEvent>().Publish(msg);
        }
        /// <summary>
        /// Exports every record's MARC text. bll.GetMarcList fills infolist, and missing marctext
        /// is generated through info2MarcText and queued for write-back. Line breaks are replaced
        /// before each text is added to list. Nothing happens when list is null.
        /// </summary>
        public void getMarcList(List<string> list, List<Tb_info> infolist)
        {
            if (list != null)
            {
                list.Clear();
                showProcessMsg("正在从数据库中读取数据...");
                bll.GetMarcList(infolist);
                showProcessMsg("读取数据完毕,开始获取Marc数据...");
                int step = infolist.Count / 100;
                int stepCount = 0;
                int percent = 0;
                List<CommandInfo> sqlList = new List<CommandInfo>();
                foreach (var item in infolist)
                {
                    // Counted before the check, so progress here reaches 1% at the first record,
                    // one record earlier than in getMarcListWith905.
                    stepCount++;
                    if (string.IsNullOrWhiteSpace(item.marctext))
                    {
                        info2MarcText(item, true);
                        CommandInfo cif = new CommandInfo();
                        cif.CommandText = "update tb_info set marctext=@marctext where bk_id=@bk_id";
                        cif.Parameters = new SqlParameter[]
						{
							new SqlParameter( "@marctext", item.marctext), 
							new SqlParameter( "@bk_id", item.bk_id)
						};
                        sqlList.Add(cif);
                    }
                    if (!string.IsNullOrWhiteSpace(item.marctext))
                    {
                        if (item.marctext.Contains('\r'))
                        {
                            item.marctext = item.marctext.Replace('\r', '_');
                        }
                        if (item.marctext.Contains('\n'))
                        {
                            item.marctext = item.marctext.Replace('\n', '_');
                        }
                        list.Add(item.marctext);
                    }
                    if (stepCount > percent * step && percent < 100)
                    {
                        percent++;
                        showProcessMsg(string.Format("正在获取Marc数据...已完成{0}%", percent));
                    }
                }
                if (sqlList.Count > 0)
                {
                    showProcessMsg("获取完毕，正在更新数据库...");
                    DbHelperSQL.ExecuteSqlTran(sqlList);
                }
            }
        }

        /// <summary>
        /// Runs the embedded init script split at GO lines; returns false for an empty resource, a
        /// result of 0 or any exception, which is logged.
        /// </summary>
        public bool init()
        {
            try
            {
                if(string.IsNullOrEmpty(Resource1.init))
                {
                    return false;
                }
                return DbHelperSQL.ExecuteSqlTran(_sqlScriptSplitRegEx.Split(Resource1.init).ToList()) != 0;
            }
            catch (Exception ex)
            {
                Logger.Exception("初始化数据库出错", ex);
                return false;
            }
        }



        /// <summary>
        /// Returns each distinct non-null bk_seri among series records (lb_suit = 1) as a
        /// Tb_CongBian, or an empty list when the query returns nothing.
        /// </summary>
        public List<Tb_CongBian> getCongBianList()
        {
            List<Tb_CongBian> list = new List<Tb_CongBian>();
            var dt = DbHelperSQL.Query2("SELECT  DISTINCT bk_seri from tb_info where bk_seri is not null and lb_suit=1");
            if(dt!=null)
            {
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    list.Add(new Tb_CongBian() { name = dr["bk_seri"].ToString() });
                }
            }
            return list;
        }
    }
}
