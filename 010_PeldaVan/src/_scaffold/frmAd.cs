// TEMPORARY SCAFFOLD so the project compiles while the real class is written; delete this file when writing it.
namespace PeldaVan { public class frmAd : System.Windows.Forms.Form { public frmAd(bool first) { } public bool requestReg { get { return false; } } } }
