/*
 * Tracks the longest run of consecutive calendar days on which a game ended by death or by leaving
 * a challenge. The last day played and the running streak are kept in PlayerPrefs, and the best
 * streak is stored by the base class. The flag passed to the base lets it update during
 * challenges.
 */
using System;
using System.Globalization;
using Challenges;
using Events;
using UnityEngine;
using Event = Events.Event;

namespace Stats
{
	public class BestConsecutiveDaysPlayedStat : Stat
	{
		private const string PrefsLastDayPlayed = "BestConsecutiveDaysPlayed.LastDayPlayed";
		private const string PrefsConsecutiveDays = "BestConsecutiveDaysPlayed.ConsecutiveDays";

		public BestConsecutiveDaysPlayedStat() : base(StatsManager.BestConsecutiveDaysPlayedStatKey, true)
		{
			GameEvents.AddListener("DeathEvent", OnGamePlayed);
			GameEvents.AddListener("ChallengeEvent.Exit", OnGamePlayed);
		}

		private void OnGamePlayed(Event obj)
		{
			// With no saved key this parses as DateTime.MinValue, so on the first play the gap is
			// far more than one day. The streak resets to 0 and then becomes 1.
			var lastDayPlayed = DateTime.Parse(PlayerPrefs.GetString(PrefsLastDayPlayed,
				DateTime.MinValue.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);

			if (lastDayPlayed.Equals(DateTime.Today))
			{
				// Player already played this day, stat is already incremented.
				return;
			}

			PlayerPrefs.SetString(PrefsLastDayPlayed, DateTime.Today.ToString(CultureInfo.InvariantCulture));

			// Both dates are midnights, so Days counts whole days. For example, last played
			// Monday: on Tuesday the gap is 1 and the streak continues, and on Wednesday the gap
			// is 2 and it resets.
			if ((DateTime.Today - lastDayPlayed).Days > 1)
			{
				Debug.Log("Player did not play yesterday, resetting consecutive days played.");
				PlayerPrefs.SetInt(PrefsConsecutiveDays, 0);
			}

			var consecutiveDaysPlayed = PlayerPrefs.GetInt(PrefsConsecutiveDays, 0);
			consecutiveDaysPlayed++;
			PlayerPrefs.SetInt(PrefsConsecutiveDays, consecutiveDaysPlayed);

			UpdateIfBetter(consecutiveDaysPlayed);
		}
	}
}
