/*
 * Base class for per-game bests. A private counter is reset when a game or a challenge starts, and
 * Add or Increment raises it and passes it to UpdateIfBetter, so the stored value is the highest
 * single-game total.
 */
using Events;

namespace Stats
{
    public abstract class BestInOneGameStat : Stat
    {
        protected BestInOneGameStat(string key, bool updateInChallenge) : base(key, updateInChallenge)
        {
            GameEvents.AddListener("GameStartedEvent", Reset);
            GameEvents.AddListener("ChallengeEvent.Started", Reset);

            _counter = 0;
        }

        private void Reset(Events.Event e)
        {
            _counter = 0;
        }

        /// <summary>
        /// Hides Stat.Add and Stat.Increment, so subclasses that call these get the per-game
        /// counter, not the cumulative stored value.
        /// </summary>
        protected void Add(int toAdd)
        {
            _counter += toAdd;
            UpdateIfBetter(_counter);
        }

        protected void Increment()
        {
            Add(1);
        }

        private int _counter;
    }
}
