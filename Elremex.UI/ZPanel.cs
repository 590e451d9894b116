/*
 * A Panel subclass that turns on double buffering when it is built, so that its repaints flicker
 * less.
 */
using System.Windows.Forms;

namespace Elremex.UI
{
    /// <summary>
    /// 容器面板（双缓冲，减少闪烁）
    /// </summary>
    public class ZPanel : Panel
    {
        public ZPanel()
        {
            DoubleBuffered = true;
        }
    }
}
