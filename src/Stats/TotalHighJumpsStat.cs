/*
 * Adds one to the saved high-jump count for each JumpEvent.HIGH sent on the shared bus; huge jumps
 * count here only through their high event.
 */
using Events;

namespace Stats
{
    /// <summary>
    /// Counts the high jumps.
    /// </summary>
    public class TotalHighJumpsStat : Stat
    {
        public TotalHighJumpsStat() : base(StatsManager.TotalHighJumpsStatKey, false)
        {
            GameEvents.AddListener(JumpEvent.HIGH, OnHighJump);
        }

        private void OnHighJump(Events.Event e)
        {
            Increment();
        }
    }
}
