/*
 * Builds a data field by splitting its raw data into indicators and subfields when it is
 * constructed.
 */
using System;
namespace Galdalia.Marc.Model
{
    public class VaribleField : Field
    {
        public VaribleField(string tag, string data)
            : base( tag, data )
        {
            initDataField();
        }
        public VaribleField(string strField)
            : base( strField )
        {
            initDataField();

        }
        public VaribleField()
        {

        }

        private void initDataField()
        {
            // For example, two spaces, the separator and aTitle give an indicator of two spaces
            // and subfield a holding Title. Segment 0 is the indicator and is skipped, and
            // segments of one character or fewer are dropped. Data shorter than two characters
            // throws.
            Indicator = Data.Substring( 0, 2 );
            string[] strs = Data.Split( new char[] { (char)Separator.Subfield }, StringSplitOptions.RemoveEmptyEntries );
            for (int i = 1; i < strs.Length; i++)
            {
                if (!string.IsNullOrWhiteSpace( strs[i] ) && strs[i].Length > 1)
                {
                    subList.Add( new Subfield( strs[i].Substring( 0, 1 ), strs[i].Substring( 1 ) ) );
                }
            }
        }
    }


}
