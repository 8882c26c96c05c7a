using System;
using Events;
using UnityEngine;
using Event = Events.Event;

namespace Gameplay.Player
{
    /// <summary>
    /// Sits on the player's physics object; the player's own parts listen to it for events meant
    /// for the player alone.
    /// </summary>
    public class PlayerController : MonoBehaviour
    {
        private readonly EventDispatcher _events = new EventDispatcher();

        public void AddListener(string type, Action<Event> listener)
        {
            _events.AddListener(type, listener);
        }

        public void DispatchEvent(Event e)
        {
            _events.DispatchEvent(e);
        }
    }
}
