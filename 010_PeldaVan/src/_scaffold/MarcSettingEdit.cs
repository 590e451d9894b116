// TEMPORARY SCAFFOLD so the project compiles while the real class is written; delete this file when writing it.
namespace PeldaVan.MarcSettingUI { public class MarcSettingEdit : Elremex.UI.ExModalFrom { public MarcSettingEdit() { } public MarcSettingEdit(Galdalia.Marc.MarcFieldMapping m) { } } }
