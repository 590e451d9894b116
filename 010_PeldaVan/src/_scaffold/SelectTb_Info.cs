// TEMPORARY SCAFFOLD so the project compiles while the real class is written; delete this file when writing it.
namespace PeldaVan.UnionCatalogUI { public class SelectTb_Info : Elremex.UI.ExModalFrom { public SelectTb_Info(System.Collections.Generic.List<Galdalia.Model.Tb_info> l) { } public Galdalia.Model.Tb_info selected { get { return null; } } } }
