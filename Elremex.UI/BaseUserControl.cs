using System.Windows.Forms;

namespace Elremex.UI
{
    /// <summary>
    /// 主窗口中的页面基类：显示、隐藏时由界面管理调用
    /// </summary>
    public class BaseUserControl : UserControl
    {
        public virtual void onShow()
        {
        }

        public virtual void onHide()
        {
        }
    }
}
