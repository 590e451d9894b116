/*
 * Switches the page shown in the main form's panel. showForm looks up a cached page by name,
 * building it through create the first time. It then swaps that page in for the current one,
 * calling onHide on the outgoing page and onShow on the incoming page. Pages stay in the
 * dictionary after leaving the panel, so each keeps its state between visits.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Elremex.UI;

namespace PeldaVan
{
    /// <summary>
    /// 界面管理：在主窗体中显示各页面，每个页面只创建一次
    /// </summary>
    public class UIManagement
    {
        public static readonly UIManagement Instance = new UIManagement();

        private Dictionary<string, BaseUserControl> forms = new Dictionary<string, BaseUserControl>();
        private BaseUserControl current;

        /// <summary>
        /// 显示指定页面
        /// </summary>
        public void showForm(string name)
        {
            BaseUserControl form;
            if (!forms.TryGetValue(name, out form))
            {
                form = create(name);
                // A name that create does not know returns null; nothing is cached and the current
                // page stays.
                if (form == null)
                {
                    return;
                }
                form.Dock = DockStyle.Fill;
                forms.Add(name, form);
            }
            // Showing the page already shown returns early, so onHide and onShow are not called
            // again.
            if (form == current)
            {
                return;
            }
            // Requires Program.Instance to be set, that is, the main form already created.
            Control panel = Program.Instance.MainPanel;
            if (current != null)
            {
                current.onHide();
                // The old page is only removed, not disposed, since it stays in forms for reuse.
                panel.Controls.Remove(current);
            }
            current = form;
            form.onShow();
            panel.Controls.Add(form);
        }

        private BaseUserControl create(string name)
        {
            switch (name)
            {
                case frmNames.UnionCatalog: return new frmUnionCatalog();
                case frmNames.MarcConfig: return new frmMarcConfig();
                case frmNames.AddBook: return new frmAddBook();
                case frmNames.SystemConfig: return new frmSystemConfig();
                case frmNames.Z3950Config: return new frmZ3950Config();
                case frmNames.AboutUs: return new frmAboutUs();
            }
            return null;
        }
    }
}
