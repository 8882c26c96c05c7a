/*
 * Tracks a streak of perfect landings as an index into _perfectMultipliers and broadcasts its
 * changes. Start, challenge-start and revive events open the game; game over, challenge failure
 * and the finish line close it. Landings count only while the game is open. A perfect landing
 * raises the index by one, up to the last entry, dispatching ENTER_MAX when it first reaches that
 * entry and showing the matching text. A non-perfect landing or a death sets it back to zero,
 * dispatching EXIT_MAX if it was at the end. Other components read the state through GetMultiplier
 * and IsMaxPerfect.
 */
using Events;
using UnityEngine;
using UnityEngine.UI;
using Event = Events.Event;

namespace Gameplay.Perfect
{
    public class PerfectManager : MonoBehaviour
    {
        [SerializeField] private int[] _perfectMultipliers;
        [SerializeField] private GameObject[] _perfectTexts;
        
        /// <summary>
        /// Starts at 0 and is capped at the last index of _perfectMultipliers.
        /// </summary>
        private int _perfectMultiplierIndex;
        private bool _isGameStarted = false;

        // ------------
        // Mono methods

        private void Awake()
        {
            GameEvents.AddListener(GameStartedEvent.TYPE, OnGameStarted);
            GameEvents.AddListener(ChallengeEvent.Started, OnGameStarted);
            
            // A death resets the streak even when no game is running, since this path is not gated
            // by _isGameStarted.
            GameEvents.AddListener(DeathEvent.TYPE, ResetPerfectMultiplier);
            GameEvents.AddListener(LandingValidatedEvent.TYPE, LandingValidated);
            
            GameEvents.AddListener(ReviveEvent.TYPE, OnRevive);

            GameEvents.AddListener(GameOverEvent.TYPE, OnGameFinished);
            GameEvents.AddListener(ChallengeEvent.Failed, OnGameFinished);
            GameEvents.AddListener(ChallengeEvent.FinishLineReached, OnGameFinished);
            
            // This runs the full reset, so a NON_PERFECT_LANDING event is also dispatched at
            // startup.
            ResetPerfectMultiplier(null);
        }

        private void OnGameStarted(Event obj)
        {
            _isGameStarted = true;
        }

        private void OnGameFinished(Event obj)
        {
            _isGameStarted = false;
        }

        private void OnRevive(Event obj)
        {
            _isGameStarted = true;
        }

        // ---------------
        // Private methods

        private void LandingValidated(Event e)
        {
            if (!_isGameStarted)
            {
                return;
            }

            Landing landing = ((LandingValidatedEvent)e).Landing;
        
            if (landing.IsPerfect())
            {
                GameEvents.DispatchEvent(new PerfectEvent(PerfectEvent.PERFECT_LANDING));
                IncrementPerfectMultiplier();
                DisplayPerfect(_perfectMultiplierIndex);
            }
            else
            {
                ResetPerfectMultiplier(null);
            }
        }

        private void ResetPerfectMultiplier(Event e)
        {
            GameEvents.DispatchEvent(new PerfectEvent(PerfectEvent.NON_PERFECT_LANDING));
            
            if (IsMaxPerfectMultiplier(_perfectMultiplierIndex))
            {
                GameEvents.DispatchEvent(new PerfectEvent(PerfectEvent.EXIT_MAX));
            }
            
            _perfectMultiplierIndex = 0;
        }

        private void IncrementPerfectMultiplier()
        {
            // With multipliers {1, 2, 3}, successive perfect landings move the index 0, 1, 2 and
            // then keep it at 2. ENTER_MAX fires only on the step from 1 to 2, because the check
            // needs the old index below the end and the new one at it.
            int newPerfectMultiplierIndex = Mathf.Min(_perfectMultiplierIndex+1, _perfectMultipliers.Length-1);
            
            if (!IsMaxPerfectMultiplier(_perfectMultiplierIndex) && IsMaxPerfectMultiplier(newPerfectMultiplierIndex))
            {
                GameEvents.DispatchEvent(new PerfectEvent(PerfectEvent.ENTER_MAX));
            }

            _perfectMultiplierIndex = newPerfectMultiplierIndex;
        }

        private bool IsMaxPerfectMultiplier(int multiplierIndex)
        {
            return multiplierIndex == _perfectMultipliers.Length - 1;
        }

        private void DisplayPerfect(int perfectMultiplierIndex)
        {
            if (perfectMultiplierIndex > 0)
            {
                // Text i belongs to index i+1, since index 0 has no display. The suffix is added
                // only while the text has no newline, so "X" and the multiplier are appended once,
                // and later displays just retrigger the animation.
                GameObject perfectText = _perfectTexts[perfectMultiplierIndex-1];
                
                if (!perfectText.GetComponent<Text>().text.Contains("\n"))
                {
                    Text text = perfectText.GetComponent<Text>();
                    text.text += "\nX" + _perfectMultipliers[perfectMultiplierIndex];
                }

                Animator animator = perfectText.GetComponent<Animator>();
                animator.SetTrigger("PerfectTrigger");
            }
        }
        
        // --------------
        // Public methods

        public int GetMultiplier()
        {
            return _perfectMultipliers[_perfectMultiplierIndex];
        }

        public bool IsMaxPerfect()
        {
            return IsMaxPerfectMultiplier(_perfectMultiplierIndex);
        }
        
        private void OnDestroy()
        {
            GameEvents.RemoveListener(GameStartedEvent.TYPE, OnGameStarted);
            GameEvents.RemoveListener(ChallengeEvent.Started, OnGameStarted);
            
            GameEvents.RemoveListener(DeathEvent.TYPE, ResetPerfectMultiplier);
            GameEvents.RemoveListener(LandingValidatedEvent.TYPE, LandingValidated);
            
            GameEvents.RemoveListener(ReviveEvent.TYPE, OnRevive);
            
            GameEvents.RemoveListener(GameOverEvent.TYPE, OnGameFinished);
            GameEvents.RemoveListener(ChallengeEvent.Failed, OnGameFinished);
            GameEvents.RemoveListener(ChallengeEvent.FinishLineReached, OnGameFinished);
        }
    }
}
