using System.Windows.Forms;

namespace PeldaVan
{
    /// <summary>
    /// 对话框关闭后的清理（Mono）：调用者不释放 ShowDialog 打开的窗体，进程结束时 Mono 才终结它们，
    /// 终结时解除与所属窗体的关系会重新布局已失效的字体而崩溃。关闭时先释放它弹出过的消息框，
    /// 再解除与所属窗体的关系，终结时就无事可做。
    /// </summary>
    internal static class FormRelease
    {
        internal static void release(Form form)
        {
            foreach (Form owned in form.OwnedForms)
            {
                owned.Dispose();
            }
            form.Owner = null;
        }
    }
}
