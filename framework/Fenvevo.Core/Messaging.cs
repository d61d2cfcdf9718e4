/*
 * Routes events of the program by a type string: handlers register per type, and firing calls
 * every handler registered for that type. One EventManager, created once and shared through
 * EventManagerFactory, holds a multicast delegate per type in a dictionary guarded by a lock.
 * FireEvent reads the delegate under the lock, then calls each handler outside it and logs any
 * exception, so one failing handler does not stop the others. FireAsynchronizedEvent does the same
 * on a thread-pool thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using log4net;

namespace Fenvevo.Core.Services.Messaging
{
    public delegate void GlobalEventHandler(object sender, GlobalEventArgs e);

    /// <summary>
    /// An event of the program: its type and a bag of named values.
    /// </summary>
    public class GlobalEventArgs : EventArgs
    {
        /// <summary>
        /// A Hashtable returns null for a name never set, so the indexer returns null instead of
        /// throwing.
        /// </summary>
        private readonly Hashtable properties = new Hashtable();

        public GlobalEventArgs(string eventType)
        {
            EventType = eventType;
        }

        public string EventType { get; private set; }

        public object this[string name]
        {
            get { return properties[name]; }
            set { properties[name] = value; }
        }

        /// <summary>
        /// The live table, not a copy: changes made through it show up in the indexer.
        /// </summary>
        public IDictionary GetProperties()
        {
            return properties;
        }
    }

    public interface IEventManager
    {
        void AddHandler(string eventType, GlobalEventHandler handler);
        void RemoveHandler(string eventType, GlobalEventHandler handler);
        void FireEvent(string eventType, object sender, GlobalEventArgs args);
        void FireAsynchronizedEvent(string eventType, object sender, GlobalEventArgs args);
    }

    public static class EventManagerFactory
    {
        private static readonly IEventManager manager = new EventManager();

        public static IEventManager GetEventManager()
        {
            return manager;
        }
    }

    /// <summary>
    /// Delivers each event to the handlers added for its type.
    /// </summary>
    internal class EventManager : IEventManager
    {
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
        private readonly Dictionary<string, GlobalEventHandler> handlers = new Dictionary<string, GlobalEventHandler>();

        public void AddHandler(string eventType, GlobalEventHandler handler)
        {
            lock (handlers)
            {
                GlobalEventHandler current;
                handlers.TryGetValue(eventType, out current);
                // For a type with no handlers current is null, and null plus handler is just
                // handler. Adding the same handler twice makes it run twice per event.
                handlers[eventType] = current + handler;
            }
        }

        public void RemoveHandler(string eventType, GlobalEventHandler handler)
        {
            lock (handlers)
            {
                GlobalEventHandler current;
                if (handlers.TryGetValue(eventType, out current))
                    handlers[eventType] = current - handler;
            }
        }

        public void FireEvent(string eventType, object sender, GlobalEventArgs args)
        {
            GlobalEventHandler handler;
            // Delegates are immutable, so handlers added or removed while this event is being
            // delivered do not change the list already read.
            lock (handlers)
            {
                handlers.TryGetValue(eventType, out handler);
            }
            if (handler == null)
                return;
            foreach (GlobalEventHandler single in handler.GetInvocationList())
            {
                try
                {
                    single(sender, args);
                }
                catch (Exception ex)
                {
                    logger.Error("EventManager.FireEvent " + eventType, ex);
                }
            }
        }

        public void FireAsynchronizedEvent(string eventType, object sender, GlobalEventArgs args)
        {
            // Returns at once; handlers then run on a pool thread rather than the caller's, with
            // errors logged the same way.
            ThreadPool.QueueUserWorkItem(delegate { FireEvent(eventType, sender, args); });
        }
    }
}
