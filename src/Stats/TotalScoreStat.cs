using Events;

namespace Stats
{
    /// <summary>
    /// Sums the score of every game.
    /// </summary>
    public class TotalScoreStat : Stat
    {
        public TotalScoreStat() : base(StatsManager.TotalScoreStatKey, false)
        {
            GameEvents.AddListener(ScoreEvent.TYPE, OnScore);
        }

        private void OnScore(Events.Event e)
        {
            Add(((ScoreEvent) e).Score);
        }
    }
}
