/*
 * Holds the record type, bibliographic level and hierarchy level, and writes them as leader
 * characters 6 to 8 plus a fixed space at 9.
 */
namespace Galdalia.Marc.Model
{
    public class ExecutionCode
    {
        private char undefined = ' ';
        public RecordType RecordType { get; set; }
        public BibliorgaphyLevel BibliorgaphyLevel { get; set; }
        public HierarchyLevel HierarchyLevel { get; set; }
        public override string ToString()
        {
            return $"{(char)RecordType}{(char)BibliorgaphyLevel}{(char)HierarchyLevel}"+ undefined;
        }
    }
}
