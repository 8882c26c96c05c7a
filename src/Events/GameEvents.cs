/*
 * Wraps one static EventDispatcher so every script shares a single listener table; listeners added
 * here receive the events dispatched here, in the order they were added.
 */
using System;

namespace Events
{
    /// <summary>
    /// The game's event bus, shared by every script.
    /// </summary>
    public static class GameEvents
    {
        private static readonly EventDispatcher Dispatcher = new EventDispatcher();

        public static void AddListener(string type, Action<Event> listener)
        {
            Dispatcher.AddListener(type, listener);
        }

        public static void RemoveListener(string type, Action<Event> listener)
        {
            Dispatcher.RemoveListener(type, listener);
        }

        public static void DispatchEvent(Event e)
        {
            Dispatcher.DispatchEvent(e);
        }
    }
}
