/*
 * Keeps the list of servers read from Z3950Server.xml in a given folder, together with the chosen
 * current server, in one shared instance. init stores the folder, clears the list and loads each
 * Z3950Server element. save rewrites the whole file in that same folder, so init has to run first.
 * The current server is tracked by object reference, and save uses that reference to decide which
 * entry gets Current="1".
 */
using DalsaVo.Data;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Galdalia.Z3950
{
    /// <summary>
    /// 图书数据服务器列表，读自配置目录下的Z3950Server.xml
    /// </summary>
    public class Z3950ServerConfig
    {
        /// <summary>
        /// 单例
        /// </summary>
        public static readonly Z3950ServerConfig Instance = new Z3950ServerConfig();

        /// <summary>
        /// 服务器列表
        /// </summary>
        public List<Z3950ServerModel> serverList = new List<Z3950ServerModel>();

        /// <summary>
        /// 当前使用的服务器
        /// </summary>
        public Z3950ServerModel currentServer { get; set; }

        /// <summary>
        /// init读取的配置目录，save写回同一目录
        /// </summary>
        private string folder;

        /// <summary>
        /// 读取服务器列表；文件缺失或格式错误返回false
        /// </summary>
        public bool init(string folder)
        {
            this.folder = folder;
            serverList.Clear();
            // The list and current server are reset before loading, so after a failed load
            // currentServer is a blank model rather than null.
            currentServer = new Z3950ServerModel();
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, references to external resources inside the file are not
                // fetched while loading.
                xmldoc.XmlResolver = null;
                xmldoc.Load(Path.Combine(folder, "Z3950Server.xml"));
                // Elements are found by tag name anywhere in the document, so the root element's
                // name is not checked.
                foreach (XmlNode item in xmldoc.GetElementsByTagName("Z3950Server"))
                {
                    Z3950ServerModel server = new Z3950ServerModel();
                    server.ServerName = item.getAttributeValue("ServerName");
                    server.ServerIp = item.getAttributeValue("ServerIp");
                    serverList.Add(server);
                    // The first server is the default, and any later one marked Current="1"
                    // replaces it; with three entries and the second marked, the second becomes
                    // current, and if several are marked the last one wins.
                    if (serverList.Count == 1 || item.getAttributeValue("Current") == "1")
                    {
                        currentServer = server;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 把服务器列表与当前服务器(Current="1")写回init读取的Z3950Server.xml；未init或写入失败返回false
        /// </summary>
        public bool save()
        {
            // folder is set only by init, so calling save before init returns false without
            // writing anything.
            if (string.IsNullOrEmpty(folder))
            {
                return false;
            }
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.AppendChild(xmldoc.CreateXmlDeclaration("1.0", "utf-8", null));
                XmlElement root = xmldoc.CreateElement("Z3950ServerList");
                xmldoc.AppendChild(root);
                foreach (Z3950ServerModel server in serverList)
                {
                    XmlElement item = xmldoc.CreateElement("Z3950Server");
                    item.SetAttribute("ServerName", server.ServerName ?? "");
                    item.SetAttribute("ServerIp", server.ServerIp ?? "");
                    // This compares references, so if currentServer is not one of the list's own
                    // objects no entry gets Current, and the next init picks the first server.
                    if (server == currentServer)
                    {
                        item.SetAttribute("Current", "1");
                    }
                    root.AppendChild(item);
                }
                // The file is rebuilt entirely from the list and replaces the previous contents.
                xmldoc.Save(Path.Combine(folder, "Z3950Server.xml"));
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
