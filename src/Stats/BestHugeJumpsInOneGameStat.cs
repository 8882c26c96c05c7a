/*
 * Counts huge-jump events in one game or challenge with the shared per-game counter, keeping the
 * largest total.
 */
using Events;

namespace Stats
{
    public class BestHugeJumpsInOneGameStat : BestInOneGameStat
    {
        public BestHugeJumpsInOneGameStat() : base(StatsManager.BestHugeJumpsInOneGameStatKey, false)
        {
            GameEvents.AddListener(JumpEvent.HUGE, OnHugeJump);
        }

        private void OnHugeJump(Events.Event obj)
        {
            Increment();
        }
    }
}
