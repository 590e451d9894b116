/*
 * Keeps the application-wide mapping between named items and MARC tag/subfield pairs, loaded from
 * MarcMappingUsed.xml in one folder, together with the MARC text encoding stored in config.ini in
 * the same folder. init must run first, because it sets the folder and file paths that every load,
 * save and encoding write uses. marcDic is keyed by tag plus subfield code. add and delete change
 * the dictionary and then call save, which rewrites the XML and reloads the dictionary from disk,
 * so after any save attempt the dictionary mirrors the file.
 */
using DalsaVo;
using DalsaVo.Data;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Galdalia.Marc
{
    public class MarcMappingConfig
    {
        /// <summary>
        /// 单例
        /// </summary>
        public static readonly MarcMappingConfig Instance = new MarcMappingConfig();
        
        /// <summary>
        /// Marc字段名
        /// </summary>
        public Dictionary<string, MarcFieldMapping> marcDic = new Dictionary<string, MarcFieldMapping>();
        private string CurrPath;
        private string fileName;
        private string _marcEncoding;
        private MarcMappingConfig()
        {
            // Fixed lookup from three-digit tag to display name, filled once when the single
            // instance is created.
            fieldNames = new Dictionary<string, string>();
            fieldNames.Add( "001", "记录控制号" );
            fieldNames.Add( "005", "处理时间" );
            fieldNames.Add( "010", "ISBN" );
            fieldNames.Add( "011", "ISSN" );
            fieldNames.Add( "035", "系统控制号" );
            fieldNames.Add( "100", "处理数据" );
            fieldNames.Add( "101", "语种" );
            fieldNames.Add( "102", "出版国别" );
            fieldNames.Add( "105", "编码数据" );
            fieldNames.Add( "106", "文字资料形态特征" );
            fieldNames.Add( "200", "题名与责任者" );
            fieldNames.Add( "205", "版本项" );
            fieldNames.Add( "210", "出版发行" );
            fieldNames.Add( "215", "载体形态项" );
            fieldNames.Add( "225", "丛编项" );
            fieldNames.Add( "300", "一般性附注" );
            fieldNames.Add( "304", "题名与责任者项附注" );
            fieldNames.Add( "306", "出版发行项附注" );
            fieldNames.Add( "307", "载体形态附注项" );
            fieldNames.Add( "313", "主题附注" );
            fieldNames.Add( "330", "提要或文摘" );
            fieldNames.Add( "606", "普通主题" );
            fieldNames.Add( "654", "主题词" );
            fieldNames.Add( "690", "中图分类号" );
            fieldNames.Add( "696", "国内其他分类号" );
            fieldNames.Add( "701", "人名--等同责任者" );
            fieldNames.Add( "702", "人名--次要责任者" );
            fieldNames.Add( "711", "团体名称--等同责任者" );
            fieldNames.Add( "801", " 记录来源" );
            fieldNames.Add( "905", "馆藏信息" );
        }
        public bool init(string folder)
        {
            CurrPath = folder;
            fileName = Path.Combine( folder, "config.ini" );
            // Read from section UnionCatalog, key Marc, with GB2312 passed as the default; CnMarc
            // counts bytes in this encoding when it builds records.
            _marcEncoding = IniFileHelper.GetString( "UnionCatalog", "Marc", "GB2312", fileName );

            // Returns false if the mapping file cannot be read; the encoding is set either way.
            return ReadMarcMappingUsed();
        }
        public string MarcEncoding
        {
            get
            {
                return _marcEncoding;
            }
            set
            {
                _marcEncoding = value;
                // Setting the encoding also writes it to config.ini, which relies on init having
                // set fileName.
                IniFileHelper.WriteString( "UnionCatalog", "Marc", value, fileName );
            }
        }

        public Dictionary<string, string> fieldNames { get; private set; }

        public bool ReadMarcMappingUsed()
        {
            // Because the dictionary is cleared first, a failed read leaves it empty or partly
            // filled rather than holding its previous contents.
            marcDic.Clear();
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, external DTDs and entities that the file references are not
                // fetched.
                xmldoc.XmlResolver = null;
                xmldoc.Load( Path.Combine( CurrPath, "MarcMappingUsed.xml" ) );
                XmlNodeList nodeList = xmldoc.GetElementsByTagName( "MarcFieldMapping" );
                foreach ( XmlNode item in nodeList )
                {
                    MarcFieldMapping mf = new MarcFieldMapping();
                    mf.DBFieldName = item.getAttributeValue( "DBFieldName" );
                    mf.MappingFieldName = item.getAttributeValue( "MappingFieldName" );
                    mf.FieldName = item.getAttributeValue( "FieldName" );
                    mf.SubFieldName = item.getAttributeValue( "SubFieldName" );

                    // The key is FieldName plus SubFieldName, so on duplicate keys the first
                    // element in the file wins and later ones are skipped.
                    if ( marcDic.ContainsKey( mf.marcField ) == false )
                    {
                        marcDic.Add( mf.marcField, mf );
                    }
                }
                return true;
            }
            catch
            {
                // Any exception, such as a missing file or malformed XML, surfaces only as false.
                return false;
            }
        }
        public bool save()
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load( Path.Combine( CurrPath, "MarcMappingUsed.xml" ) );
                XmlNodeList nodeList = xmldoc.GetElementsByTagName( "MarcFieldMappingList" );
                if ( nodeList.Count == 0 )
                    return false;
                // RemoveAll clears every child and attribute of the first MarcFieldMappingList
                // element, so the list is rebuilt entirely from marcDic; notNull, defaultValue and
                // FirstTwoStr are not written.
                nodeList[0].RemoveAll();
                foreach ( MarcFieldMapping item in this.marcDic.Values )
                {
                    XmlElement newElem = xmldoc.CreateElement( "MarcFieldMapping" );
                    newElem.SetAttribute( "MappingFieldName", item.MappingFieldName );
                    newElem.SetAttribute( "FieldName", item.FieldName );
                    newElem.SetAttribute( "SubFieldName", item.SubFieldName );
                    newElem.SetAttribute( "DBFieldName", item.DBFieldName );
                    nodeList[0].AppendChild( newElem );
                }

                xmldoc.Save( Path.Combine( CurrPath, "MarcMappingUsed.xml" ) );
                // Reloading makes marcDic reflect exactly what was written.
                ReadMarcMappingUsed();
                return true;
            }
            catch
            {
                // On failure the file is read again, which discards the unsaved edits in marcDic.
                ReadMarcMappingUsed();
                return false;
            }
        }
        public bool delete(MarcFieldMapping mapping)
        {
            if (this.marcDic.ContainsKey( mapping.marcField ))
            {
                marcDic.Remove( mapping.marcField );
                if (save())
                {
                    return true;
                }
                // Restores marcDic from the file after a failed save; a mapping whose key is
                // absent returns false without touching the file.
                ReadMarcMappingUsed();
            }
            return false;
        }
        public bool add(MarcFieldMapping newMapping)
        {
            // The new mapping is rejected if any existing one has the same tag-plus-subfield key
            // or the same display name.
            if (!sameNewField(newMapping.MappingFieldName,newMapping.marcField))
            {
                marcDic.Add( newMapping.marcField, newMapping );

                if (save())
                {
                    return true;
                }
                ReadMarcMappingUsed();
            }
            return false;
        }
        public bool sameNewField( string name, string field )
        {
            foreach (MarcFieldMapping item in marcDic.Values)
            {
                if (item.marcField.Equals( field)||item.MappingFieldName.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reports a conflict only when the key is used by a mapping with a different name, so a
        /// mapping being edited does not clash with itself.
        /// </summary>
        public bool sameField( string name,string field )
        {
            foreach (MarcFieldMapping item in marcDic.Values)
            {
                if (item.marcField.Equals( field ) && !item.MappingFieldName.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
