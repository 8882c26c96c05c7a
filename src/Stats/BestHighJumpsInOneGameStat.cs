/*
 * Counts high-jump events in one game or challenge with the shared per-game counter, keeping the
 * largest total.
 */
using Events;

namespace Stats
{
    public class BestHighJumpsInOneGameStat : BestInOneGameStat
    {
        public BestHighJumpsInOneGameStat() : base(StatsManager.BestHighJumpsInOneGameStatKey, false)
        {
            GameEvents.AddListener(JumpEvent.HIGH, OnHighJump);
        }

        private void OnHighJump(Events.Event obj)
        {
            Increment();
        }
    }
}
