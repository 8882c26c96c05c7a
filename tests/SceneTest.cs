using System.Collections;
using System.Reflection;
using Events;
using Example;
using Lean.Localization;
using UnityEngine;
using Xunit;
using Event = Events.Event;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each test starts a new launch: no saved values, no listeners, and the scene of the start.
    /// </summary>
    public abstract class SceneTest
    {
        protected Scene Scene;

        protected SceneTest()
        {
            Host.Reset();
            var dispatcher = typeof(GameEvents).GetField("Dispatcher", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            ((IDictionary) typeof(EventDispatcher).GetField("_listeners", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dispatcher)).Clear();
            VoodooSauce.PremiumForTests = false;
            LeanLocalization.CurrentLanguage = "English";
        }

        /// <summary>
        /// Loads the scene and runs its first frame, in which every Start runs.
        /// </summary>
        protected void Load()
        {
            Scene = Scene.Load();
            Host.RunFrame();
        }

        protected static void Send(Event e)
        {
            GameEvents.DispatchEvent(e);
        }

        protected static void Send(string type)
        {
            GameEvents.DispatchEvent(new Event(type));
        }
    }
}
