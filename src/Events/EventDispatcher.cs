using System;
using System.Collections.Generic;

namespace Events
{
    /// <summary>
    /// Listeners by event type, called in the order added. A dispatch calls the listeners that
    /// were there when it began, so a listener may add or remove listeners meanwhile.
    /// </summary>
    public class EventDispatcher
    {
        private readonly Dictionary<string, List<Action<Event>>> _listeners = new Dictionary<string, List<Action<Event>>>();

        public void AddListener(string type, Action<Event> listener)
        {
            if (!_listeners.TryGetValue(type, out var listeners))
            {
                _listeners[type] = listeners = new List<Action<Event>>();
            }

            listeners.Add(listener);
        }

        /// <summary>
        /// Removes one registration of the listener; one that was never added is ignored.
        /// </summary>
        public void RemoveListener(string type, Action<Event> listener)
        {
            if (_listeners.TryGetValue(type, out var listeners))
            {
                listeners.Remove(listener);
            }
        }

        public void DispatchEvent(Event e)
        {
            if (!_listeners.TryGetValue(e.Type, out var listeners))
            {
                return;
            }

            foreach (var listener in listeners.ToArray())
            {
                listener(e);
            }
        }
    }
}
