using System;
using System.Collections.Generic;
using System.Linq;

namespace NativeCallback
{
    /// <summary>
    /// The one event manager that NativeEventBridge forwards every native call to. Handlers are
    /// registered under an event id; an event reaches, in the order they were registered, the
    /// handlers under its id whose type is exactly the Action shape of its arguments. An event with
    /// no such handler is dropped.
    /// </summary>
    public class EventMgr
    {
        private static readonly EventMgr s_instance = new EventMgr();

        private readonly Dictionary<string, List<Delegate>> m_handlers = new Dictionary<string, List<Delegate>>();

        public static EventMgr GetInstance()
        {
            return s_instance;
        }

        public void RegisterHandler(string id, Delegate handler)
        {
            List<Delegate> list;
            if (!m_handlers.TryGetValue(id, out list))
            {
                list = new List<Delegate>();
                m_handlers.Add(id, list);
            }
            list.Add(handler);
        }

        public void NotifyEvent(string id)
        {
            foreach (Action handler in HandlersOf<Action>(id))
                handler();
        }

        public void NotifyEvent<T1>(string id, T1 arg1)
        {
            foreach (Action<T1> handler in HandlersOf<Action<T1>>(id))
                handler(arg1);
        }

        public void NotifyEvent<T1, T2>(string id, T1 arg1, T2 arg2)
        {
            foreach (Action<T1, T2> handler in HandlersOf<Action<T1, T2>>(id))
                handler(arg1, arg2);
        }

        public void NotifyEvent<T1, T2, T3>(string id, T1 arg1, T2 arg2, T3 arg3)
        {
            foreach (Action<T1, T2, T3> handler in HandlersOf<Action<T1, T2, T3>>(id))
                handler(arg1, arg2, arg3);
        }

        /// <summary>
        /// A copy, so a handler may register further handlers while the event runs.
        /// </summary>
        private List<Delegate> HandlersOf<T>(string id)
        {
            List<Delegate> list;
            if (!m_handlers.TryGetValue(id, out list))
                return new List<Delegate>();
            return list.Where(handler => handler.GetType() == typeof(T)).ToList();
        }
    }
}
