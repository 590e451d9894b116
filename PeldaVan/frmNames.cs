/*
 * Holds string constants for the standard forms, each equal to its own member name, so callers
 * share one key per form instead of literal strings.
 */
using Elremex.UI;
using System.Windows.Forms;
//标准窗体HelperUI
namespace PeldaVan
{
    /// <summary>
    /// 标准控件名,在主窗体上使用TabControl可以不区分Zininfo或Unioninfo，以统一的名称增加标准窗体
    /// </summary>
    public class frmNames
    {
        public const string MarcConfig = "MarcConfig";
        public const string AddBook = "AddBook";

        public const string SystemConfig = "SystemConfig";

        public const string UnionCatalog = "UnionCatalog";
        public const string Z3950Config = "Z3950Config";

        public const string AboutUs = "AboutUs";
    }
}
