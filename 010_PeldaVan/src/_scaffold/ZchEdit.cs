// TEMPORARY SCAFFOLD so the project compiles while the real class is written; delete this file when writing it.
namespace PeldaVan.ConfigUI { public class ZchEdit : Elremex.UI.ExModalFrom { public ZchEdit(Galdalia.Model.Tb_sn s) { } public Galdalia.Model.Tb_sn currentSn { get { return null; } } } }
