/*
 * Base type for a record field: a tag, the raw data it was built from, an indicator string and an
 * ordered subfield list. Serialization uses the indicator and subfield list, not the raw data.
 * ToString emits the indicator, the subfields and a field separator, and CnMarc records the byte
 * length of that text in the directory. Subclasses decide how the raw data becomes subfields.
 * Equality and hashing go by tag alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace Galdalia.Marc.Model
{
    public class Field
    {
        /// <summary>
        /// The first three characters become the tag, so 200xyz gives tag 200 and data xyz; input
        /// shorter than three characters throws.
        /// </summary>
        public Field(string strField)
            : this( strField.Substring( 0, 3 ), strField.Substring( 3 ) )
        {
        }
        /// <summary>
        /// 控制字段的构造方法
        /// </summary>
        /// <param name="tag">标签</param>
        /// <param name="data">数据</param>
        public Field(string tag, string data)
            : this()
        {
            Tag = tag;
            Data = data;
            // Starts empty; VaribleField overwrites it with the first two characters of the data.
            Indicator = string.Empty;
        }
        /// <summary>
        /// 数据字段类型 
        /// </summary>
        public virtual FieldType fieldType
        {
            get
            {
                return FieldType.Varible;
            }
        }
        public Field()
        {
            subList = new List<Subfield>();
        }
        /// <summary>
        /// 查找某一个子项
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Subfield Find(string id)
        {
            Subfield item = subList.Find( sf => sf.id == id );
            if (item != null)
            {
                return item;
            }
            return null;
        }
        /// <summary>
        /// 查找相同的所有子项
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<Subfield> FindAll(string id)
        {
            List<Subfield> item = subList.FindAll( sf => sf.id == id );
            if (item != null)
            {
                return item;
            }
            return null;
        }
        public string Tag { get; set; }
        /// <summary>
        /// 字段数据
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// 子项列表
        /// </summary>
        public List<Subfield> subList { get; private set; }

        public string Indicator { get; set; }
        public override string ToString()
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append( Indicator );
            foreach (Subfield item in subList)
            {
                strBuilder.Append( item.ToString() );
            }
            // Data is not written, so only changes to Indicator and subList change the output.
            return strBuilder.ToString() + (char)Separator.Field;
        }
        public override bool Equals(object obj)
        {
            // A blank tag makes this return false. Otherwise a field equals another field, or a
            // string, with the same tag, so List.Contains or Remove over fields matches by tag.
            if (obj != null && !string.IsNullOrWhiteSpace( Tag ))
            {
                if (obj == this)
                {
                    return true;
                }
                else if (obj is String)
                {
                    return Tag.Equals( obj.ToString() );
                }
                else if (obj is Field)
                {
                    return Tag.Equals( ( obj as Field ).Tag );
                }
            }
            return false;
             
        }
        public void removeSubField(string id)
        {
            if (string.IsNullOrWhiteSpace(id))
            {
                return;
            }
            // Removes every subfield with this id, not only the first.
            subList.RemoveAll(s => !string.IsNullOrWhiteSpace(s.id) && s.id.Equals( id ) );
        }

        public override int GetHashCode()
        {
            if (!string.IsNullOrWhiteSpace( Tag ))
            {
                return Tag.GetHashCode();
            }
            // Falls back to reference hashing when the tag is blank, where Equals returns false.
            return base.GetHashCode();
        }

        public virtual string showData
        {
            get
            {
                StringBuilder strBuilder = new StringBuilder();
                foreach (Subfield item in subList)
                {
                    strBuilder.Append( item.ToString() );
                }
                // Shows each subfield separator as $, so the separator followed by aTitle displays
                // as $aTitle.
                return strBuilder.ToString().Replace( (char)Separator.Subfield, '$' );
            }
        }
    }

}
