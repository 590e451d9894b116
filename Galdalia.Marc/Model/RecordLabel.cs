/*
 * Holds the decoded leader of a record: the record length, base address, status and two coded
 * groups. fill loads these from a 24-character leader, setDefault assigns fixed codes for a new
 * record, and CnMarc reads the values back when it writes a new leader.
 */
namespace Galdalia.Marc.Model
{
    /// <summary>
    /// 记录头标
    /// </summary>
    public class RecordLabel
    {
        public RecordLabel(string label)
            : this()
        {
            fill( label );
        }
        public RecordLabel()
        {
            ExecutionCode = new ExecutionCode();
            AdditionalDefinition = new AdditionalDefinition();
        }
        public void setDefault()
        {
            status = RecordStatus.新记录;
            ExecutionCode.RecordType = RecordType.文字资料印刷品;
            ExecutionCode.BibliorgaphyLevel = BibliorgaphyLevel.专著;
            ExecutionCode.HierarchyLevel = HierarchyLevel.无层次关系;
            AdditionalDefinition.CatalogueLevel = CatalogueLevel.完全级;
            AdditionalDefinition.CatalogueFormat = CatalogueFormat.记录完全采用ISBD格式;
        }
        string labelInfo;
        public void fill(string label)
        {
            labelInfo = label;
            // Anything other than exactly 24 non-blank characters is ignored and leaves the
            // earlier values in place; a non-numeric length or base address throws.
            if (!string.IsNullOrWhiteSpace( labelInfo ) && labelInfo.Length == 24)
            {
                marcLength = int.Parse( labelInfo.Substring( 0, 5 ) );
                marcBaseAddress = int.Parse( (labelInfo.Substring( 12, 5 )) );
                // Each code is the character at its leader position cast to the enum. A character
                // outside the defined members still yields an unnamed enum value, which is written
                // back unchanged.
                status = (RecordStatus)labelInfo[5];
                ExecutionCode.RecordType = (RecordType)labelInfo[6];
                ExecutionCode.BibliorgaphyLevel = (BibliorgaphyLevel)labelInfo[7];
                ExecutionCode.HierarchyLevel = (HierarchyLevel)labelInfo[8];
                AdditionalDefinition.CatalogueLevel = (CatalogueLevel)labelInfo[17];
                AdditionalDefinition.CatalogueFormat = (CatalogueFormat)labelInfo[18];
            }


        }

        public int marcLength { get; set; }
        public int marcBaseAddress { get; set; }
        public RecordStatus status { get; set; }
        public ExecutionCode ExecutionCode { get; set; }
        public AdditionalDefinition AdditionalDefinition { get; set; }
    }
}
