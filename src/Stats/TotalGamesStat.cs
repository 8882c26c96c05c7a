using Events;

namespace Stats
{
    /// <summary>
    /// Counts the games started; challenges are not games.
    /// </summary>
    public class TotalGamesStat : Stat
    {
        public TotalGamesStat() : base(StatsManager.TotalGamesStatKey, false)
        {
            GameEvents.AddListener(GameStartedEvent.TYPE, OnGameStarted);
        }

        private void OnGameStarted(Events.Event e)
        {
            Increment();
        }
    }
}
