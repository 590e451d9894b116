using DalsaVo.Events;

namespace Elremex.UI.Event
{
    /// <summary>
    /// 进度消息：由后台线程发布，等待对话框显示其文字
    /// </summary>
    public class ProcessEvent : EventBase<string>
    {
    }
}
