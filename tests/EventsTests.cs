/*
 * Checks that listeners on the bus run in the order they were added, and that a listener may
 * remove itself and add another while its own event is being sent.
 */
using System;
using System.Collections.Generic;
using Events;
using Xunit;

namespace Tests
{
    public class EventsTests : SceneTest
    {
        [Fact]
        public void ListenersRunInOrderAndMayChangeTheListenersWhileAnEventIsSent()
        {
            var calls = new List<string>();
            Action<Event> second = e => calls.Add("second");
            Action<Event> late = e => calls.Add("late");
            Action<Event> first = null;
            first = e =>
            {
                calls.Add("first");
                GameEvents.RemoveListener("Test", first);
                GameEvents.AddListener("Test", late);
            };
            GameEvents.AddListener("Test", first);
            GameEvents.AddListener("Test", second);
            GameEvents.RemoveListener("Other", second);

            Send("Test");
            Send("Test");
            Send("Other");

            // The first send runs first, then second; late, added during that send, runs only from
            // the second send, after second. Removing second from "Other" leaves it on "Test".
            Assert.Equal(new[] { "first", "second", "second", "late" }, calls);
        }
    }
}
