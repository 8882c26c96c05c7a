/*
 * Base class for persistent integer stats saved in PlayerPrefs under Key. The value is loaded once
 * when the stat is constructed. Every change goes through UpdateStat, which skips updates during a
 * challenge unless the stat allows them, then saves the value and dispatches a StatUpdateEvent.
 */
using Challenges;
using Events;
using UnityEngine;

namespace Stats
{
    public abstract class Stat
    {
        protected Stat(string key, bool updateInChallenges)
        {
            Key = key;
            UpdateInChallenges = updateInChallenges;

            Value = PlayerPrefs.GetInt(Key, 0);
        }

        public string Key { get; private set; }
        public int Value { get; private set; }
        public bool UpdateInChallenges { get; protected set; }

        /// <summary>
        /// Cumulative: adds to the stored lifetime value.
        /// </summary>
        protected void Add(int toAdd)
        {
            UpdateStat(Value + toAdd);
        }

        protected void Increment()
        {
            UpdateStat(Value + 1);
        }

        /// <summary>
        /// Strictly greater only, so an equal value neither writes nor dispatches.
        /// </summary>
        protected void UpdateIfBetter(int newValue)
        {
            if (newValue > Value)
                UpdateStat(newValue);
        }

        private void UpdateStat(int newValue)
        {
            // When skipped, Value and the saved value stay unchanged.
            if (ChallengesManager.IsInChallenge() && !UpdateInChallenges)
                return;

            Debug.Log("Updating stat \"" + Key + "\" : " + Value + " -> " + newValue);
            Value = newValue;

            PlayerPrefs.SetInt(Key, Value);

            GameEvents.DispatchEvent(new StatUpdateEvent(Key, Value));
        }

        /// <summary>
        /// Writes 0 directly, with no challenge check and no update event.
        /// </summary>
        public void Reset()
        {
            Value = 0;
            PlayerPrefs.SetInt(Key, 0);
        }
    }
}
