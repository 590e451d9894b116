/*
 * Writes the cataloguing level and format as leader characters 17 and 18, followed by a fixed
 * space at 19.
 */
namespace Galdalia.Marc.Model
{
    public class AdditionalDefinition
    {
        private char undefind = ' ';
        public CatalogueLevel CatalogueLevel { get; set; }
        public CatalogueFormat CatalogueFormat { get; set; }
        public override string ToString()
        {
            return $"{(char)CatalogueLevel}{(char)CatalogueFormat}" + undefind;
        }
    }
}
