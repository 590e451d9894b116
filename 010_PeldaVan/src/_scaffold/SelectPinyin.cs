// TEMPORARY SCAFFOLD so the project compiles while the real class is written; delete this file when writing it.
namespace PeldaVan.AddBookUI { public class SelectPinyin : Elremex.UI.ExModalFrom { public SelectPinyin(System.Collections.Generic.List<PeldaVan.Model.Pinyin> l) { } public PeldaVan.Model.Pinyin selected { get { return null; } } } }
