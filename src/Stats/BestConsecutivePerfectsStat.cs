/*
 * Tracks the longest run of perfect landings, and any non-perfect landing resets the run. The
 * running counter is held only in memory and starts at 0 on construction. Only the best value
 * persists, through the base class.
 */
using Events;

namespace Stats
{
    public class BestConsecutivePerfectsStat : Stat
    {
        public BestConsecutivePerfectsStat() : base(StatsManager.BestConsecutivePerfectsStatKey, false)
        {
            GameEvents.AddListener("PerfectEvent.PERFECT_LANDING", OnPerfect);
            GameEvents.AddListener(PerfectEvent.NON_PERFECT_LANDING, OnNonPerfect);

            _counter = 0;
        }

        private void OnPerfect(Events.Event obj)
        {
            _counter++;
            UpdateIfBetter(_counter);
        }

        private void OnNonPerfect(Events.Event e)
        {
            _counter = 0;
        }

        private int _counter;
    }
}
