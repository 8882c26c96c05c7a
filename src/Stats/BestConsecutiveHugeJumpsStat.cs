/*
 * Tracks the longest run of jumps that each produced a huge-jump event. The streak counter rises
 * on every huge event and is offered to the base best. It is cleared at a jump's climax if no huge
 * event came after that jump started. The stat doesn't update during challenges.
 */
using Events;

namespace Stats
{
    public class BestConsecutiveHugeJumpsStat : Stat
    {
        public BestConsecutiveHugeJumpsStat() : base(StatsManager.BestConsecutiveHugeJumpsStatKey, false)
        {
            GameEvents.AddListener(JumpEvent.STARTED, OnJumpStart);
            GameEvents.AddListener(JumpEvent.HUGE, OnHugeJump);
            GameEvents.AddListener(JumpClimaxEvent.TYPE, OnJumpClimaxReached);

            _counter = 0;
            _didHugeJump = false;
        }

        private void OnJumpStart(Events.Event obj)
        {
            _didHugeJump = false;
        }

        private void OnHugeJump(Events.Event obj)
        {
            _counter++;
            UpdateIfBetter(_counter);
            _didHugeJump = true;
        }

        /// <summary>
        /// Example: three huge jumps give 3, then a jump that reaches its climax without a huge
        /// event resets the counter to 0 while the stored best stays 3.
        /// </summary>
        private void OnJumpClimaxReached(Events.Event obj)
        {
            if (!_didHugeJump)
                _counter = 0;
        }

        private int _counter;
        private bool _didHugeJump;
    }
}
