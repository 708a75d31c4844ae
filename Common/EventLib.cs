/*
 * Keeps a process-wide table from event name to a typed handler list, so code can subscribe
 * handlers of zero to five arguments under a string name and later fire them with loosely typed
 * arguments. AddListener and RemoveListener look up the ActionEvent of the requested arity,
 * creating it if needed, and apply its + or - operator. Broadcast hands its object array to the
 * stored event, whose Invoke checks the argument count and casts each element to the declared
 * type. The first call for a name fixes that name's arity. Later calls with a different delegate
 * shape are logged and ignored. Reset drops every name and handler at once.
 */
using System.Collections.Generic;

namespace Common
{
    public class EventLib
    {
        /// <summary>
        /// Static, so one table serves the whole process; keys use the default case-sensitive
        /// string comparison, and each value is one of the ActionEvent types below.
        /// </summary>
        private static Dictionary<string, IEvent> m_kEventTable = new Dictionary<string, IEvent>();

        /// <summary>
        /// 清理当前所有事件
        /// </summary>
        public static void Reset()
        {
            // After this, handlers held only through the table no longer receive broadcasts, and a
            // later AddListener on the same name may pick a different arity.
            m_kEventTable.Clear();
        }

        /// <summary>
        /// 注册Event无参
        /// </summary>
        /// <param name="kEventName"></param>
        /// <param name="kAction"></param>
        public static void AddListener(string kEventName, System.Action kAction)
        {
            // The first registration under a name creates an empty event of this overload's arity,
            // and that choice sticks for the name until Reset.
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent());
            }

            // The as cast yields null when the name was first registered with another arity:
            // AddListener<int>("hp", f) followed by AddListener("hp", g) logs an error, and g is
            // never added.
            var kActionEvent = (m_kEventTable[kEventName] as ActionEvent);
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }

            // The operator removes kAction before adding it, so registering the same handler twice
            // still calls it once per broadcast. It mutates the stored object and returns that
            // same object, so the table entry needs no reassignment.
            kActionEvent += kAction;
        }

        /// <summary>
        /// 移除事件
        /// </summary>
        /// <param name="kEventName"></param>
        /// <param name="kAction"></param>
        public static void RemoveListener(string kEventName, System.Action kAction)
        {
            // Removing under an unknown name still creates an empty entry of this arity, which
            // then fixes the name's arity for later AddListener calls.
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent());
            }

            var kActionEvent = (m_kEventTable[kEventName] as ActionEvent);
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }

            // Removing a handler that was never added leaves the list unchanged. When the last
            // handler goes, the entry stays in the table with no handlers, and Broadcast on that
            // name then calls nothing.
            kActionEvent -= kAction;
        }


        /// <summary>
        /// 注册Event
        /// </summary>
        /// <param name="kEventName"></param>
        /// <param name="kAction"></param>
        public static void AddListener<T1>(string kEventName, System.Action<T1> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1>());
            }

            // Matching is by exact generic type: an entry created as ActionEvent<int> is not an
            // ActionEvent<long>, so mixing parameter types under one name ends in the error branch
            // here.
            var kActionEvent = (m_kEventTable[kEventName] as ActionEvent<T1>);
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }

            kActionEvent += kAction;
        }

        /// <summary>
        /// 移除事件
        /// </summary>
        /// <param name="kEventName"></param>
        /// <param name="kAction"></param>
        public static void RemoveListener<T1>(string kEventName, System.Action<T1> kAction)
        {
            // T1 must match the type the name was first registered with; otherwise the removal is
            // logged and skipped.
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1>());
            }

            var kActionEvent = (m_kEventTable[kEventName] as ActionEvent<T1>);
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }

            kActionEvent -= kAction;
        }


        /// <summary>
        /// 注册Event
        /// </summary>
        /// <param name="kEventName"></param>
        /// <param name="kAction"></param>
        public static void AddListener<T1, T2>(string kEventName, System.Action<T1, T2> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2>());
            }

            // The type arguments must match the first registration in both count and order;
            // swapping T1 and T2 counts as a different event type.
            var kActionEvent = (m_kEventTable[kEventName] as ActionEvent<T1, T2>);
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }

            kActionEvent += kAction;
        }

        /// <summary>
        /// 移除事件
        /// </summary>
        /// <param name="kEventName"></param>
        /// <param name="kAction"></param>
        public static void RemoveListener<T1, T2>(string kEventName, System.Action<T1, T2> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2>());
            }

            var kActionEvent = (m_kEventTable[kEventName] as ActionEvent<T1, T2>);
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }

            kActionEvent -= kAction;
        }

        /// <summary>
        /// 注册Event
        /// </summary>
        /// <param name="kEventName"></param>
        /// <param name="kAction"></param>
        public static void AddListener<T1, T2, T3>(string kEventName, System.Action<T1, T2, T3> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2, T3>());
            }

            // Same arity lock as the other overloads: a three-argument handler cannot share a name
            // already used by a handler of another shape.
            var kActionEvent = (m_kEventTable[kEventName] as ActionEvent<T1, T2, T3>);
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }

            kActionEvent += kAction;
        }

        /// <summary>
        /// 移除事件
        /// </summary>
        /// <param name="kEventName"></param>
        /// <param name="kAction"></param>
        public static void RemoveListener<T1, T2, T3>(string kEventName, System.Action<T1, T2, T3> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2, T3>());
            }

            var kActionEvent = (m_kEventTable[kEventName] as ActionEvent<T1, T2, T3>);
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }

            kActionEvent -= kAction;
        }

        /// <summary>
        /// 注册Event
        /// </summary>
        /// <param name="kEventName"></param>
        /// <param name="kAction"></param>
        public static void AddListener<T1, T2, T3, T4>(string kEventName, System.Action<T1, T2, T3, T4> kAction)
        {
            // The overloads cover zero to five arguments; a handler with more parameters has no
            // matching overload in this class.
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2, T3, T4>());
            }

            var kActionEvent = (m_kEventTable[kEventName] as ActionEvent<T1, T2, T3, T4>);
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }

            kActionEvent += kAction;
        }

        /// <summary>
        /// 移除事件
        /// </summary>
        /// <param name="kEventName"></param>
        /// <param name="kAction"></param>
        public static void RemoveListener<T1, T2, T3, T4>(string kEventName, System.Action<T1, T2, T3, T4> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2, T3, T4>());
            }

            var kActionEvent = (m_kEventTable[kEventName] as ActionEvent<T1, T2, T3, T4>);
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }

            kActionEvent -= kAction;
        }

        /// <summary>
        /// 注册Event
        /// </summary>
        /// <param name="kEventName"></param>
        /// <param name="kAction"></param>
        public static void AddListener<T1, T2, T3, T4, T5>(string kEventName, System.Action<T1, T2, T3, T4, T5> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2, T3, T4, T5>());
            }

            var kActionEvent = (m_kEventTable[kEventName] as ActionEvent<T1, T2, T3, T4, T5>);
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }

            kActionEvent += kAction;
        }

        /// <summary>
        /// 移除事件
        /// </summary>
        /// <param name="kEventName"></param>
        /// <param name="kAction"></param>
        public static void RemoveListener<T1, T2, T3, T4, T5>(string kEventName, System.Action<T1, T2, T3, T4, T5> kAction)
        {
            if (!m_kEventTable.ContainsKey(kEventName))
            {
                m_kEventTable.Add(kEventName, new ActionEvent<T1, T2, T3, T4, T5>());
            }

            var kActionEvent = (m_kEventTable[kEventName] as ActionEvent<T1, T2, T3, T4, T5>);
            if (kActionEvent == null)
            {
                LoggerLib.Error("注册事件类型错误:" + kEventName);
                return;
            }

            kActionEvent -= kAction;
        }

        /// <summary>
        /// 调用事件
        /// </summary>
        /// <param name="kEventName"></param>
        /// <param name="kPara"></param>
        public static void Broadcast(string kEventName, params object[] kPara)
        {
            IEvent kEvent;
            // An unknown name returns silently, so a broadcast made before any listener registers
            // is dropped, not queued.
            if (!m_kEventTable.TryGetValue(kEventName, out kEvent))
            {
                return;
            }
            // Arguments pass through untyped, and their count and types are checked only inside
            // the stored event. Broadcast("hp", 5) on an ActionEvent<int> calls each handler with
            // 5, while Broadcast("hp", 5, 6) logs a length error and calls no handler.
            kEvent.Invoke(kPara);
        }
    }

    /// <summary>
    /// 事件无参
    /// </summary>
    public class ActionEvent : IEvent
    {
        /// <summary>
        /// Multicast delegate holding every subscribed handler; it is null when none are
        /// subscribed, which Invoke tolerates through the null-conditional call.
        /// </summary>
        private System.Action action;

        /// <summary>
        /// Removes obj only when it is an Action of this exact shape; any other object, including
        /// null, is ignored.
        /// </summary>
        public void Dispose(object obj)
        {
            var kAction = (obj as System.Action);
            if (kAction != null)
            {
                action -= kAction;
            }
        }

        /// <summary>
        /// 派发
        /// </summary>
        /// <param name="kPara"></param>
        public void Invoke(params object[] kPara)
        {
            // The no-argument event ignores kPara, so extra arguments passed to Broadcast are
            // dropped without an error.
            action?.Invoke();
        }

        public static ActionEvent operator +(ActionEvent a, System.Action b)
        {
            // Removing first keeps a handler from appearing twice in the list: adding f to a list
            // holding only f leaves a list holding only f, not two copies.
            a.action -= b;
            a.action += b;
            return a;
        }

        public static ActionEvent operator -(ActionEvent a, System.Action b)
        {
            // Removing a handler that is not in the list leaves the list as it was, so this
            // operator does nothing for unknown handlers.
            a.action -= b;
            return a;
        }
    }

    /// <summary>
    /// 事件1参数
    /// </summary>
    /// <typeparam name="T1"></typeparam>
    public class ActionEvent<T1> : IEvent
    {
        /// <summary>
        /// Handler list for one-argument events; Invoke casts the single broadcast argument to T1
        /// before calling it.
        /// </summary>
        private System.Action<T1> action;

        public void Dispose(object obj)
        {
            var kAction = (obj as System.Action<T1>);
            if (kAction != null)
            {
                action -= kAction;
            }
        }

        /// <summary>
        /// 派发
        /// </summary>
        /// <param name="kPara"></param>
        public void Invoke(params object[] kPara)
        {
            // Guards the index access below: a wrong count logs and returns before any handler
            // runs.
            if (kPara.Length != 1)
            {
                LoggerLib.Error("事件参数长度错误");
                return;
            }
            // The element is cast to T1, so a value-type argument must be boxed as exactly T1: an
            // int passed to an ActionEvent<long> throws InvalidCastException instead of being
            // converted.
            action?.Invoke((T1)kPara[0]);
        }

        public static ActionEvent<T1> operator +(ActionEvent<T1> a, System.Action<T1> b)
        {
            // Same remove-then-add rule as the parameterless event, keeping each handler at most
            // once in the list.
            a.action -= b;
            a.action += b;
            return a;
        }

        public static ActionEvent<T1> operator -(ActionEvent<T1> a, System.Action<T1> b)
        {
            a.action -= b;
            return a;
        }
    }

    /// <summary>
    /// 事件2参数
    /// </summary>
    /// <typeparam name="T1"></typeparam>
    public class ActionEvent<T1, T2> : IEvent
    {
        private System.Action<T1, T2> action;

        public void Dispose(object obj)
        {
            var kAction = (obj as System.Action<T1, T2>);
            if (kAction != null)
            {
                action -= kAction;
            }
        }

        /// <summary>
        /// 派发
        /// </summary>
        /// <param name="kPara"></param>
        public void Invoke(params object[] kPara)
        {
            // Requires exactly two elements, given in the handlers' parameter order.
            if (kPara.Length != 2)
            {
                LoggerLib.Error("事件参数长度错误");
                return;
            }
            // Casts are positional, with kPara[0] going to T1 and kPara[1] to T2. A failed cast is
            // not caught here and reaches the Broadcast caller.
            action?.Invoke((T1)kPara[0], (T2)kPara[1]);
        }

        public static ActionEvent<T1, T2> operator +(ActionEvent<T1, T2> a, System.Action<T1, T2> b)
        {
            a.action -= b;
            a.action += b;
            return a;
        }

        public static ActionEvent<T1, T2> operator -(ActionEvent<T1, T2> a, System.Action<T1, T2> b)
        {
            a.action -= b;
            return a;
        }
    }

    /// <summary>
    /// 事件3参数
    /// </summary>
    /// <typeparam name="T1"></typeparam>
    public class ActionEvent<T1, T2, T3> : IEvent
    {
        private System.Action<T1, T2, T3> action;

        public void Dispose(object obj)
        {
            var kAction = (obj as System.Action<T1, T2, T3>);
            if (kAction != null)
            {
                action -= kAction;
            }
        }

        /// <summary>
        /// 派发
        /// </summary>
        /// <param name="kPara"></param>
        public void Invoke(params object[] kPara)
        {
            // Three elements are required; Broadcast with two or four logs the length error and
            // calls nothing.
            if (kPara.Length != 3)
            {
                LoggerLib.Error("事件参数长度错误");
                return;
            }
            // If one handler throws, the remaining handlers in the multicast list are not called,
            // and the exception reaches the Broadcast caller.
            action?.Invoke((T1)kPara[0], (T2)kPara[1], (T3)kPara[2]);
        }

        public static ActionEvent<T1, T2, T3> operator +(ActionEvent<T1, T2, T3> a, System.Action<T1, T2, T3> b)
        {
            a.action -= b;
            a.action += b;
            return a;
        }

        public static ActionEvent<T1, T2, T3> operator -(ActionEvent<T1, T2, T3> a, System.Action<T1, T2, T3> b)
        {
            a.action -= b;
            return a;
        }
    }

    /// <summary>
    /// 事件4参数
    /// </summary>
    /// <typeparam name="T1"></typeparam>
    public class ActionEvent<T1, T2, T3, T4> : IEvent
    {
        private System.Action<T1, T2, T3, T4> action;

        public void Dispose(object obj)
        {
            var kAction = (obj as System.Action<T1, T2, T3, T4>);
            if (kAction != null)
            {
                action -= kAction;
            }
        }

        /// <summary>
        /// 派发
        /// </summary>
        /// <param name="kPara"></param>
        public void Invoke(params object[] kPara)
        {
            // Four elements are required; the check runs before any cast, so a short array never
            // reaches the index accesses.
            if (kPara.Length != 4)
            {
                LoggerLib.Error("事件参数长度错误");
                return;
            }
            // Each cast follows its position, so the broadcast arguments must be listed in the
            // same order as the handlers' parameters.
            action?.Invoke((T1)kPara[0], (T2)kPara[1], (T3)kPara[2], (T4)kPara[3]);
        }

        public static ActionEvent<T1, T2, T3, T4> operator +(ActionEvent<T1, T2, T3, T4> a, System.Action<T1, T2, T3, T4> b)
        {
            a.action -= b;
            a.action += b;
            return a;
        }

        public static ActionEvent<T1, T2, T3, T4> operator -(ActionEvent<T1, T2, T3, T4> a, System.Action<T1, T2, T3, T4> b)
        {
            a.action -= b;
            return a;
        }
    }

    /// <summary>
    /// 事件5参数
    /// </summary>
    /// <typeparam name="T1"></typeparam>
    public class ActionEvent<T1, T2, T3, T4, T5> : IEvent
    {
        private System.Action<T1, T2, T3, T4, T5> action;

        public void Dispose(object obj)
        {
            var kAction = (obj as System.Action<T1, T2, T3, T4, T5>);
            if (kAction != null)
            {
                action -= kAction;
            }
        }

        /// <summary>
        /// 派发
        /// </summary>
        /// <param name="kPara"></param>
        public void Invoke(params object[] kPara)
        {
            // Five elements are required, the largest arity this file supports.
            if (kPara.Length != 5)
            {
                LoggerLib.Error("事件参数长度错误");
                return;
            }
            action?.Invoke((T1)kPara[0], (T2)kPara[1], (T3)kPara[2], (T4)kPara[3], (T5)kPara[4]);
        }

        public static ActionEvent<T1, T2, T3, T4, T5> operator +(ActionEvent<T1, T2, T3, T4, T5> a, System.Action<T1, T2, T3, T4, T5> b)
        {
            // Same remove-then-add rule as every other arity, so subscription stays one entry per
            // handler.
            a.action -= b;
            a.action += b;
            return a;
        }

        public static ActionEvent<T1, T2, T3, T4, T5> operator -(ActionEvent<T1, T2, T3, T4, T5> a, System.Action<T1, T2, T3, T4, T5> b)
        {
            // Removal only rebinds the field; the event object stays in the table even when no
            // handlers remain.
            a.action -= b;
            return a;
        }
    }
}
