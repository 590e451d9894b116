/*
 * Represents a field whose content is one unsplit value: both constructors store it as a single
 * Subfield with an empty id. ToString writes that value followed only by a field separator, with
 * no indicators or subfield markers, and showData returns the bare value.
 */
using System.Text;

namespace Galdalia.Marc.Model
{
    public class ControlField : Field
    {
        public ControlField(string tag, string data)
            : base( tag, data )
        {
            subList.Add( new Subfield( data ) );
        }
        /// <summary>
        /// The base constructor has already set Data to the characters after the 3-character tag.
        /// </summary>
        public ControlField(string strField) : base(strField)
        {
            subList.Add( new Subfield( Data ) );
        }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Subfield item in subList)
            {
                sb.Append( item.data );
            }
            return sb.ToString()+ (char)Separator.Field;
        }
        public override string showData
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (Subfield item in subList)
                {
                    sb.Append( item.data );
                }
                return sb.ToString();
            }
        }
        public override FieldType fieldType
        {
            get
            {
                return FieldType.Control;
            }
        }
    }
}
