/*
 * Counts perfect landings in one game or challenge and keeps the highest per-game count.
 */
using Events;

namespace Stats
{
    public class BestPerfectsInOneGameStat : BestInOneGameStat
    {
        public BestPerfectsInOneGameStat() : base(StatsManager.BestPerfectsInOneGameStatKey, false)
        {
            GameEvents.AddListener("PerfectEvent.PERFECT_LANDING", OnPerfect);
        }

        private void OnPerfect(Events.Event obj)
        {
            Increment();
        }
    }
}
