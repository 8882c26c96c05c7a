/*
 * Adds one to the saved revive count for each ReviveEvent dispatched on the shared bus after this
 * stat is built.
 */
using Events;

namespace Stats
{
    /// <summary>
    /// Counts the revives.
    /// </summary>
    public class TotalReviveStat : Stat
    {
        public TotalReviveStat() : base(StatsManager.TotalReviveStatKey, false)
        {
            GameEvents.AddListener(ReviveEvent.TYPE, OnRevive);
        }

        private void OnRevive(Events.Event e)
        {
            Increment();
        }
    }
}
