/*
 * Chooses the Field subclass from the tag: tags starting 00 become ControlField, tags starting 4
 * become LinkingField, and all others VaribleField. BuildField wraps existing data, while
 * BuildManualField assembles the data for one new subfield. A tag shorter than two characters
 * throws.
 */
namespace Galdalia.Marc.Model
{
    public class FieldFactory
    {
        public static Field BuildField(string tag, string data)
        {
            if ("00".Equals( tag.Substring( 0, 2 ) ))
            {
                return new ControlField( tag, data );

            }
            else if ("4".Equals( tag.Substring( 0, 1 ) ))
            {
                return new LinkingField( tag, data );
            }
            return new VaribleField( tag, data );
        }
        public static Field BuildManualField(string tag, string id, string value,string Indicator)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            if ("00".Equals( tag.Substring( 0, 2 ) ))
            {
                sb.Append(value);
                return new ControlField( tag, sb.ToString() );

            }
            else if ("4".Equals( tag.Substring( 0, 1 ) ))
            {
                // Manual non-control fields get two blank indicator characters and then a single
                // subfield. For example, id a with value X gives two spaces, the subfield
                // separator and aX.
                sb.Append( ' ',2);
                sb.Append( (char)Separator.Subfield );
                sb.Append( id );
                sb.Append( value );
                return new LinkingField( tag, sb.ToString() );
            }
            sb.Append( ' ', 2 );
            sb.Append( (char)Separator.Subfield );
            sb.Append( id );
            sb.Append( value );
            return new VaribleField( tag, sb.ToString() );
        }
        public static Field BuildField(string strField)
        {
            // The tag is the first three characters; the rest is data.
            return BuildField( strField.Substring( 0, 3 ), strField.Substring( 3 ) );
        }

    }
}
