using Events;
using UnityEngine;
using Event = Events.Event;

namespace Challenges
{
	/// <summary>
	/// Knows whether a challenge is being played, and counts the completed ones in PlayerPrefs.
	/// </summary>
	public class ChallengesManager : MonoBehaviour
	{
		private const string PrefsCompletedChallengesCount = "Challenges.CompletedChallengesCount";

		/// <summary>
		/// Set in Awake, so other scripts can only use it after this object's Awake has run.
		/// </summary>
		public static ChallengesManager Instance;

		private static bool _isInChallenge;

		private void Awake()
		{
			Instance = this;
			_isInChallenge = false;

			GameEvents.AddListener(ChallengeEvent.Started, OnChallengeStarted);
			GameEvents.AddListener(ChallengeEvent.FinishLineReached, OnFinishLineReached);
			GameEvents.AddListener("ChallengeEvent.Exit", OnChallengeExit);
		}

		/// <summary>
		/// True from a challenge's start until the player leaves it.
		/// </summary>
		public static bool IsInChallenge()
		{
			return _isInChallenge;
		}

		public int GetCompletedChallengesCount()
		{
			return PlayerPrefs.GetInt(PrefsCompletedChallengesCount, 0);
		}

		private void OnChallengeStarted(Event e)
		{
			_isInChallenge = true;
		}

		private void OnChallengeExit(Event e)
		{
			_isInChallenge = false;
		}

		/// <summary>
		/// The count is saved before "ChallengeEvent.Complete" goes out, so its listeners see it.
		/// </summary>
		private void OnFinishLineReached(Event e)
		{
			PlayerPrefs.SetInt(PrefsCompletedChallengesCount, GetCompletedChallengesCount() + 1);
			GameEvents.DispatchEvent(new ChallengeEvent("ChallengeEvent.Complete"));
		}
	}
}
