// TEMPORARY SCAFFOLD so the project compiles while the real class is written; delete this file when writing it.
namespace PeldaVan { public class frmSystemConfig : Elremex.UI.BaseUserControl { } }
