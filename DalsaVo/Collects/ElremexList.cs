using System;
using System.Collections.Generic;

namespace DalsaVo.Collects
{
    /// <summary>
    /// 数据操作通用点
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ElremexList<T> : List<T>
    {
        /// <summary>
        /// 对列表进行的操作 true 添加 false 删除
        /// </summary>
        public Action<bool, T> ChangeAction
        {
            get;
            set;
        }
        /// <summary>
        /// 数据添加操作
        /// </summary>
        /// <param name="t"></param>
        public new void Add(T t)
        {
            base.Add(t);
            if (ChangeAction != null)
            {
                ChangeAction(true, t);
            }
        }
        /// <summary>
        /// 数据移除操作
        /// </summary>
        /// <param name="t"></param>
        public new void Remove(T t)
        {
            // The callback runs only when the item was in the list.
            if (base.Remove(t) && ChangeAction != null)
            {
                ChangeAction(false, t);
            }
        }
    }
}
