// TEMPORARY SCAFFOLD so the project compiles while the real class is written; delete this file when writing it.
namespace PeldaVan { public class frmZ3950Config : Elremex.UI.BaseUserControl { } }
