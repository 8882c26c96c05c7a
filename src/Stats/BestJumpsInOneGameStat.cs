/*
 * Counts every jump start in one game or challenge and keeps the highest per-game count.
 */
using Events;

namespace Stats
{
    public class BestJumpsInOneGameStat : BestInOneGameStat
    {
        public BestJumpsInOneGameStat() : base(StatsManager.BestJumpsInOneGameStatKey, false)
        {
            GameEvents.AddListener(JumpEvent.STARTED, OnJump);
        }

        private void OnJump(Events.Event e)
        {
            Increment();
        }
    }
}
