using System;
using System.Collections.Generic;

namespace DalsaVo.Events
{
    /// <summary>
    /// 事件基类：订阅者在发布者的线程上被调用
    /// </summary>
    public class EventBase<TPayload>
    {
        private readonly List<Action<TPayload>> subscribers = new List<Action<TPayload>>();

        public void Subscribe(Action<TPayload> action)
        {
            lock (subscribers)
            {
                subscribers.Add(action);
            }
        }

        public void Unsubscribe(Action<TPayload> action)
        {
            lock (subscribers)
            {
                subscribers.Remove(action);
            }
        }

        public void Publish(TPayload payload)
        {
            Action<TPayload>[] list;
            lock (subscribers)
            {
                list = subscribers.ToArray();
            }
            foreach (var action in list)
            {
                action(payload);
            }
        }
    }

    /// <summary>
    /// 事件聚合器：每种事件类型一个共享实例
    /// </summary>
    public class EventAggregator
    {
        public static readonly EventAggregator Instance = new EventAggregator();

        private readonly Dictionary<Type, object> events = new Dictionary<Type, object>();

        public TEvent GetEvent<TEvent>() where TEvent : new()
        {
            lock (events)
            {
                object e;
                if (!events.TryGetValue(typeof(TEvent), out e))
                {
                    e = new TEvent();
                    events.Add(typeof(TEvent), e);
                }
                return (TEvent)e;
            }
        }
    }
}
