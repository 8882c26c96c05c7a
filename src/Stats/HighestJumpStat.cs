/*
 * Keeps the greatest jump height, rounded down to a whole number.
 */
using Events;
using UnityEngine;

namespace Stats
{
    public class HighestJumpStat : Stat
    {
        public HighestJumpStat() : base(StatsManager.HighestJumpStatKey, false)
        {
            GameEvents.AddListener(JumpClimaxEvent.TYPE, OnJumpClimax);
        }

        private void OnJumpClimax(Events.Event e)
        {
            // Flooring means 12.9 is recorded as 12, so only a climax of 13.0 or more beats a
            // stored 12.
            UpdateIfBetter(Mathf.FloorToInt(((JumpClimaxEvent) e).MaxHeight));
        }
    }
}
