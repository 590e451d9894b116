using System.Windows.Forms;
using DalsaVo.Events;

namespace Elremex.UI.Event
{
    /// <summary>
    /// 主窗口按键：由主窗口 KeyUp 发布，当前显示的表格订阅
    /// </summary>
    public class KeyPressEvent : EventBase<KeyEventArgs>
    {
    }
}
