/*
 * Tracks the longest run of jumps that each produced a high-jump event. The streak counter rises
 * on every high event and is offered to the base best. It is cleared at a jump's climax if no high
 * event came after that jump started. The stat doesn't update during challenges.
 */
using Events;

namespace Stats
{
    public class BestConsecutiveHighJumpsStat : Stat
    {
        public BestConsecutiveHighJumpsStat() : base(StatsManager.BestConsecutiveHighJumpsStatKey, false)
        {
            GameEvents.AddListener(JumpEvent.STARTED, OnJumpStart);
            GameEvents.AddListener(JumpEvent.HIGH, OnHighJump);
            GameEvents.AddListener(JumpClimaxEvent.TYPE, OnJumpClimaxReached);

            _counter = 0;
            _didHighJump = false;
        }

        private void OnJumpStart(Events.Event obj)
        {
            _didHighJump = false;
        }

        private void OnHighJump(Events.Event obj)
        {
            _counter++;
            UpdateIfBetter(_counter);
            _didHighJump = true;
        }

        /// <summary>
        /// Example: two high jumps give 2, then a jump that reaches its climax with no high event
        /// resets the counter to 0 while the stored best stays 2.
        /// </summary>
        private void OnJumpClimaxReached(Events.Event obj)
        {
            if (!_didHighJump)
                _counter = 0;
        }

        private int _counter;
        private bool _didHighJump;
    }
}
