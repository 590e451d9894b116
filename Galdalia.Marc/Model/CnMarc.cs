/*
 * Parses a CNMARC record string into a 24-character leader, a directory of 12-character entries
 * and separator-delimited data fields, and turns each data field into a Field object through
 * FieldFactory. A parse failure sets Erorr instead of throwing. After parsing, fields is the
 * working copy: the lookup and edit methods change it in place. BuildCnmarc then recomputes the
 * directory, the lengths and the leader from that list, measuring field lengths in bytes of
 * MarcMappingConfig.Instance.MarcEncoding.
 */
using DalsaVo;
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using static Galdalia.Marc.Model.Separator;
namespace Galdalia.Marc.Model
{
    /// <summary>
    /// cnm
    /// </summary>
    public class CnMarc
    {
        /// <summary>
        /// The parameterless constructor runs first, so the label and lists exist before
        /// parseMarcString fills them.
        /// </summary>
        public CnMarc( string marc )
            : this()
        {
            strMarcstring = marc;
            parseMarcString();
        }


        /// <summary>
        /// Builds an empty record ready for fields to be added and serialized. The label codes keep
        /// their enum defaults until they are set, for example with recordLabel.setDefault.
        /// </summary>
        public CnMarc()
        {
            recordLabel = new RecordLabel();
            directoryEntries = new List<string>();
            dataFields = new List<string>();
            fields = new List<Field>();

        }
        /// <summary>
        /// MARC条码完整字符串
        /// </summary>
        public string strMarcstring { get; set; }
        /// <summary>
        /// 记录头标
        /// </summary>
        public string strRecordLabel { get; set; }
        /// <summary>
        /// 字段目次区
        /// </summary>
        public string strDirectory { get; set; }
        /// <summary>
        /// 数据区 
        /// </summary>
        public string strDataFields { get; set; }
        /// <summary>
        /// 头表
        /// </summary>
        public RecordLabel recordLabel { get; set; }
        /// <summary>
        /// 字段目次区 字符数组
        /// </summary>
        public List<string> directoryEntries { get; set; }
        /// <summary>
        /// 数据区 字符串数组
        /// </summary>
        public List<string> dataFields { get; set; }
        /// <summary>
        /// 字段列表
        /// </summary>
        public List<Field> fields { get; set; }
        /// <summary>
        /// 记录状态
        /// </summary>
        public RecordStatus recordStatus
        {
            get
            {
                return recordLabel.status;
            }
            set
            {
                recordLabel.status = value;
            }
        }
        /// <summary>
        /// 执行代码
        /// </summary>
        public RecordType recordType
        {
            get
            {
                return recordLabel.ExecutionCode.RecordType;
            }
        }
        /// <summary>
        /// 是否错误
        /// </summary>
        public bool Erorr { get; private set; }

        /// <summary>
        /// 解析成CNMARC标准字段
        /// </summary>
        private void parseMarcString()
        {
            try
            {
                // Input that is blank or 36 characters or shorter is not parsed: the lists stay
                // empty and Erorr stays false.
                if( !string.IsNullOrWhiteSpace( strMarcstring ) && strMarcstring.Length > 36 )
                {
                    int baseAdd = 0;
                    /// strRecordLabel 前24个字符
                    /// strDirectory
                    /// strDataFields
                    try
                    {
                        // The record length is parsed only as a check. A non-numeric value throws
                        // and switches to the fallback, which finds the directory by its
                        // terminating field separator instead of trusting the base address.
                        int.Parse( strMarcstring.Substring( 0, 5 ) );
                        // Leader positions 12 to 16 hold the offset where data begins. For
                        // example, 00049 makes characters 24 to 48 the directory, including its
                        // trailing field separator.
                        baseAdd = int.Parse( strMarcstring.Substring( 12, 5 ) );
                        strDirectory = strMarcstring.Substring( 24, baseAdd - 24 );
                        strRecordLabel = strMarcstring.Substring( 0, 24 );
                        strDataFields = strMarcstring.Substring( baseAdd, strMarcstring.Length - baseAdd );
                    }
                    catch
                    {
                        try
                        {
                            strRecordLabel = strMarcstring.Substring( 0, 24 );
                            baseAdd = int.Parse( strMarcstring.Substring( 12, 5 ) );
                            // Takes everything up to and including the first field separator, so
                            // the directory keeps its trailing separator as in the first branch.
                            string leaderAndDirectory = strMarcstring.Substring( 0, strMarcstring.IndexOf( (char)Separator.Field ) + 1 );
                            strDirectory = leaderAndDirectory.Substring( 24 );
                            strDataFields = strMarcstring.Substring( strMarcstring.IndexOf( (char)Separator.Field ) + 1 );
                        }
                        catch
                        {
                            Erorr = true;
                        }
                    }
                    /// 依次读取头表、目次区，数据区的内容
                    /// directoryEntries 字段目次区
                    /// dataFields 数据区
                    /// fields 字段列表
                    if( !string.IsNullOrWhiteSpace( strDirectory ) && !string.IsNullOrWhiteSpace( strDataFields )
                        && !string.IsNullOrWhiteSpace( strRecordLabel ) )
                    {
                        // These steps run only when all three parts were found. They must run in
                        // this order, because readFields pairs directory entries with the data
                        // segments the two earlier steps produce.
                        readerRecordLabel();
                        ReadDirectoryEntries();
                        readDataFields();
                        readFields();
                    }
                }
            }
            catch( Exception ex )
            {
                Logger.Exception( strMarcstring, ex );
                Erorr = true;
            }
        }
        private void readerRecordLabel()
        {
            recordLabel.fill( strRecordLabel );
        }
        private void ReadDirectoryEntries()
        {
            directoryEntries.Clear();
            // Steps 12 characters per entry: a 3-character tag, a 4-digit length and a 5-digit
            // offset. Stopping before the last character skips the trailing separator, so a
            // 25-character directory yields 2 entries.
            for( int i = 0; i < strDirectory.Length - 1; i = i + 12 )
            {
                directoryEntries.Add( strDirectory.Substring( i, 12 ) );
            }
        }
        private void readDataFields()
        {
            dataFields.Clear();
            // Splitting on both separators strips the terminators, so each segment is one field's
            // content; empty segments are discarded.
            string[] strs = strDataFields.Split( new char[] { (char)Separator.Field, (char)Record }, StringSplitOptions.RemoveEmptyEntries );
            dataFields.AddRange( strs );
        }
        private void readFields()
        {
            fields.Clear();
            int i = 0;
            // Pairs the i-th directory entry with the i-th data segment by position; the length
            // and offset inside each entry are not read. Having more entries than segments throws,
            // and parseMarcString catches it.
            foreach (string item in directoryEntries)
            {
                string tag = item.Substring( 0, 3 );
                fields.Add( FieldFactory.BuildField( tag, dataFields[i++] ) );
            }
        }
        /// <summary>
        /// Directory lengths are byte counts. In a multibyte encoding such as GB2312 a Chinese
        /// character counts as two bytes. The encoding comes from MarcMappingConfig, so init must
        /// have set it.
        /// </summary>
        private int ConvertChineseCharacterLength(string str)
        {
            return Encoding.GetEncoding( MarcMappingConfig.Instance.MarcEncoding ).GetBytes( str ).Length;
        }
        private string setDirectory()
        {
            StringBuilder strBuilder = new StringBuilder();
            int len = 0;
            // Each field's byte length includes the field separator that ToString appends, and
            // offsets accumulate from the start of the data area. For example, fields of 10 and 20
            // bytes get offsets 00000 and 00010.
            foreach (Field item in fields)
            {
                int fieldLen = ConvertChineseCharacterLength( item.ToString() );
                strBuilder.Append( item.Tag );
                strBuilder.Append( fieldLen.ToString( "0000" ) );
                strBuilder.Append( len.ToString( "00000" ) );
                len += fieldLen;
            }
            // The separator closes the directory, as the parser expects before the data area.
            return strBuilder.ToString() + (char)Separator.Field;
        }
        private string setDatFields()
        {
            StringBuilder strBuilder = new StringBuilder();
            foreach (Field item in fields)
            {
                strBuilder.Append( item.ToString() );
            }
            // The record separator closes the data area and counts toward the record length.
            return strBuilder.ToString() + (char)Record;
        }
        /// <summary>
        /// Produces exactly 24 characters: a 5-digit length, the status character, a 4-character
        /// execution code, the literal 22, a 5-digit base address, a 3-character additional
        /// definition and the literal 450 followed by a space. These positions match the ones
        /// RecordLabel.fill reads.
        /// </summary>
        private string setRecordLabel(int recordLength, int address)
        {
            /// x1 记录长度 5
            /// x2 记录状态 1
            /// x3 执行代码 2
            /// x4 基地址 22 5
            /// x5 附属定义 2
            return string.Format( "{0:D5}{1}{2}22{3:D5}{4}450 "
                , recordLength, (char)recordLabel.status, recordLabel.ExecutionCode.ToString(),
                address, recordLabel.AdditionalDefinition.ToString() );
        }
        /// <summary>
        /// 重新构建CNMARC
        /// </summary>
        /// <returns></returns>
        public string BuildCnmarc()
        {
            string strDir = setDirectory();
            string dataFields = setDatFields();
            // The base address is the directory's character count plus the 24-character leader.
            // For example, two fields give a 25-character directory and a base of 49. With 30
            // bytes of fields plus the 1-byte record separator, the record length is 80.
            int baseAdd = strDir.Length + 24;
            int recordLength = baseAdd + ConvertChineseCharacterLength(dataFields);
            return setRecordLabel( recordLength, baseAdd ) + strDir + dataFields;
        }

        /// <summary>
        /// 按字段标签查找
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public Field Find(string tag)
        {
            // Returns the first field with exactly this tag, or null.
            return fields.Find( f => f.Tag == tag );
        }
        /// <summary>
        /// 按字段标签查找
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public List<Field> FindAll(string tag)
        {
            return fields.FindAll( f => f.Tag == tag );
        }

        public void updateSubField(string tag, string id, string value)
        {
            // Blank values are ignored, so this method cannot clear a subfield;
            // autoUpdateOrAddSubField with checkValue false can.
            if (string.IsNullOrWhiteSpace(value))
            {
                return;
            }
            // Only the first matching subfield is changed, searching the fields with this tag in
            // list order; nothing is added if there is no match.
            Subfield sf = FindSubfield( tag, id );
            if (sf != null)
            {
                sf.data = value;
            }
        }

        public Subfield FindSubfield(string tag, string id)
        {
            List<Field> fields = FindAll( tag );
            foreach (Field item in fields)
            {
                // Subfield ids are compared exactly, so a and A differ.
                Subfield sf = item.subList.Find( s => s.id == id );
                if (sf != null)
                {
                    return sf;
                }
            }
            return null;
        }
        public void addSubField(string tag, string id, string value)
        {
            if (string.IsNullOrWhiteSpace( value ))
            {
                return;
            }
            // Appends only to the first field with this tag. If no such field exists, the value is
            // dropped and no new field is created.
            Field f = Find( tag );
            if (f != null)
            {
                f.subList.Add( new Subfield( id, value ) );
            } 
        }

        /// <summary>
        /// Tries three things in turn: update an existing subfield with this id; otherwise append
        /// to the first field with this tag; otherwise create a new field through FieldFactory.
        /// Passing checkValue false lets blank values through.
        /// </summary>
        public void autoUpdateOrAddSubField(bool checkValue,string tag, string id, string value,string Indicator = "")
        {
            if(checkValue && string.IsNullOrWhiteSpace(value))
            {
                return;
            }
            List<Field> fieldList = FindAll( tag );
            Subfield sf = null;
            foreach (Field item in fieldList)
            {
                sf = item.subList.Find( s => s.id == id );
                if(sf!= null)
                {
                    break;
                }
            }
            if (sf != null)
            {
                sf.data = value;
                return;
            }
            if(fieldList.Count>0)
            {
                fieldList[0].subList.Add( new Subfield( id, value ) );
                return;
            }
            // The new field goes to the end of the list, so BuildCnmarc writes it last whatever
            // its tag.
            fields.Add( FieldFactory.BuildManualField( tag, id, value ,Indicator) );
        }
        /// <summary>
        /// 去除无效的字段
        /// </summary>
        public void removeInvalidFields()
        {
            fields.RemoveAll(
                s => {
                    // A field is dropped when it has no subfields, or when it is a control field
                    // whose first subfield is blank. A variable field whose subfields all hold
                    // blank data is kept.
                    return s.subList.Count == 0 || ( s.fieldType == FieldType.Control && string.IsNullOrWhiteSpace( s.subList[0].data ) );
                }
                 );
        }
        public void removeFields(string tag)
        {
            // Tags are compared case-insensitively; fields with a blank tag are never removed.
            fields.RemoveAll( s=> !string.IsNullOrWhiteSpace(s.Tag) && s.Tag.Equals(tag, StringComparison.InvariantCultureIgnoreCase));
            
        }
        /// <summary>
        /// 添加控制号 序号
        /// </summary>
        /// <param name="recordId"></param>
        public  void add001and005(int recordId)
        {
            // The control number is BC followed by recordId padded to eight digits, so 42 becomes
            // BC00000042. Any existing 001 or 005 fields are left in place.
            fields.Add( FieldFactory.BuildManualField( "001", "", $"BC{recordId.ToString().PadLeft( 8, '0' )}","" ) );
            // Local time as 14 digits, a dot and tenths of a second.
            fields.Add( FieldFactory.BuildManualField( "005", "", DateTime.Now.ToString( "yyyyMMddHHmmss.f" ), "" ) );
        }
    }
}
