/*
 * Splits a linking field's data into two indicator characters and a list of subfields. When the
 * data holds the subfield delimiter followed by "1", each piece after one such marker becomes a
 * subfield with id "1", keeping any other delimiters inside its data. Otherwise the data is split
 * on the delimiter alone, and each piece's first character becomes the id.
 */
using System;
using System.Linq;
namespace Galdalia.Marc.Model
{
    public class LinkingField : Field
    {
        /// <summary>
        /// Splitting on this two-character marker rather than the bare delimiter keeps everything
        /// between markers together as one subfield.
        /// </summary>
        string linkingIdentifier = (char)Separator.Subfield + "1";
        public LinkingField(string tag, string data)
            : base( tag, data )
        {
            initField();
        }
        public LinkingField(string data)
            : base( data )
        {
            initField();
        }
        public override FieldType fieldType
        {
            get
            {
                return FieldType.Linking;
            }
        }
        private void initField()
        {
            // Data shorter than two characters throws here.
            Indicator = Data.Substring( 0, 2 );
            AddSubFields( Data.Contains( linkingIdentifier ) );
        }

        private void AddSubFields(bool haslinkId)
        {
            if (haslinkId)
            {
                string[] linkingItems = Data.Split( new string[] { linkingIdentifier }, StringSplitOptions.RemoveEmptyEntries );
                // Starts at 1 because the first piece is the indicators; pieces of one character
                // or blank are dropped.
                for (int i = 1; i < linkingItems.Length; i++)
                {
                    if (!string.IsNullOrWhiteSpace( linkingItems[i] ) && linkingItems[i].Length > 1)
                    {
                        subList.Add( new Subfield( "1", linkingItems[i] ) );
                    }
                }
                return;
            }
            // For example, two blank indicators, then the delimiter and "aTitle", split into "  "
            // and "aTitle", giving one subfield a = "Title".
            string[] strs = Data.Split( new char[] { (char)Separator.Subfield }, StringSplitOptions.RemoveEmptyEntries );
            for (int i = 1; i < strs.Length; i++)
            {
                if (!string.IsNullOrWhiteSpace( strs[i] ) && strs[i].Length > 1)
                {
                    subList.Add( new Subfield( strs[i].Substring(0,1), strs[i].Substring( 1 ) ) );
                }
            }
        }
    }


}
