/*
 * Adds up each score event's Score over one game and keeps the highest game total.
 */
using Events;

namespace Stats
{
    public class BestScoreInOneGameStat : BestInOneGameStat
    {
        public BestScoreInOneGameStat() : base(StatsManager.BestScoreInOneGameStatKey, false)
        {
            GameEvents.AddListener(ScoreEvent.TYPE, OnScore);
        }

        private void OnScore(Events.Event e)
        {
            // Throws if the event sent under ScoreEvent.TYPE is not a ScoreEvent.
            Add(((ScoreEvent) e).Score);
        }
    }
}
