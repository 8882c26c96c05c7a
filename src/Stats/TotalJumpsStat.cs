using Events;

namespace Stats
{
    /// <summary>
    /// Counts every started jump, whatever its height.
    /// </summary>
    public class TotalJumpsStat : Stat
    {
        public TotalJumpsStat() : base(StatsManager.TotalJumpsStatKey, false)
        {
            GameEvents.AddListener(JumpEvent.STARTED, OnJump);
        }

        private void OnJump(Events.Event e)
        {
            Increment();
        }
    }
}
