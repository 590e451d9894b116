// TEMPORARY SCAFFOLD so the project compiles while the real class is written; delete this file when writing it.
namespace PeldaVan { public class frmLogin : System.Windows.Forms.Form { public frmLogin(bool first) { } public bool logined { get { return false; } } } }
