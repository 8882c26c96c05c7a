/*
 * Defines the PlayerPrefs key of each stat and builds every stat once in Awake. The shown stats
 * hook themselves to the shared event bus in their constructors, so they count only events sent
 * after this Awake.
 */
using UnityEngine;

namespace Stats
{
	/// <summary>
	/// Creates and keeps every stat; each one listens to the game's events and saves its value in
	/// PlayerPrefs under its key.
	/// </summary>
	public class StatsManager : MonoBehaviour
	{
		/// <summary>
		/// Program reads each of these keys back from PlayerPrefs by reflection, so every public
		/// static field here must stay a string key.
		/// </summary>
		public const string TotalScoreStatKey = "TotalScore";
		public const string TotalGamesStatKey = "TotalGames";
		public const string TotalJumpsStatKey = "TotalJumps";
		public const string TotalHighJumpsStatKey = "TotalHighJumps";
		public const string TotalPerfectsStatKey = "TotalPerfects";
		public const string TotalReviveStatKey = "TotalRevive";
		public const string BestConsecutiveDaysPlayedStatKey = "BestConsecutiveDaysPlayed";
		public const string BestJumpsInOneGameStatKey = "BestJumpsInOneGame";
		public const string BestHighJumpsInOneGameStatKey = "BestHighJumpsInOneGame";
		public const string BestHugeJumpsInOneGameStatKey = "BestHugeJumpsInOneGame";
		public const string BestPerfectsInOneGameStatKey = "BestPerfectsInOneGame";
		public const string BestScoreInOneGameStatKey = "BestScoreInOneGame";
		public const string HighestJumpStatKey = "HighestJump";
		public const string BestConsecutiveHighJumpsStatKey = "BestConsecutiveHighJumps";
		public const string BestConsecutiveHugeJumpsStatKey = "BestConsecutiveHugeJumps";
		public const string BestConsecutivePerfectsStatKey = "BestConsecutivePerfects";

		private Stat[] _stats;

		private void Awake()
		{
			// A second StatsManager would register each stat's listeners again on the shared bus,
			// and every counting stat would then add twice per event.
			_stats = new Stat[]
			{
				new TotalScoreStat(),
				new TotalGamesStat(),
				new TotalJumpsStat(),
				new TotalHighJumpsStat(),
				new TotalPerfectsStat(),
				new TotalReviveStat(),
				new BestConsecutiveDaysPlayedStat(),
				new BestJumpsInOneGameStat(),
				new BestHighJumpsInOneGameStat(),
				new BestHugeJumpsInOneGameStat(),
				new BestPerfectsInOneGameStat(),
				new BestScoreInOneGameStat(),
				new HighestJumpStat(),
				new BestConsecutiveHighJumpsStat(),
				new BestConsecutiveHugeJumpsStat(),
				new BestConsecutivePerfectsStat()
			};
		}
	}
}
