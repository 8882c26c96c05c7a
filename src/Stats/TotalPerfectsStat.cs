/*
 * Adds one to the saved perfect count for each PerfectEvent.PERFECT_LANDING; it listens to that
 * event rather than to LandingValidatedEvent.
 */
using Events;

namespace Stats
{
    /// <summary>
    /// Counts the perfect landings.
    /// </summary>
    public class TotalPerfectsStat : Stat
    {
        public TotalPerfectsStat() : base(StatsManager.TotalPerfectsStatKey, false)
        {
            GameEvents.AddListener(PerfectEvent.PERFECT_LANDING, OnPerfect);
        }

        private void OnPerfect(Events.Event e)
        {
            Increment();
        }
    }
}
