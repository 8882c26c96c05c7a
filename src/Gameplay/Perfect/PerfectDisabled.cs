/*
 * Hides its GameObject, or only the renderers on that same object, while the perfect streak is at
 * its maximum, and shows it again when the streak leaves the maximum. Awake subscribes first and
 * then applies the manager's current state, so the object is right even when it appears
 * mid-streak.
 */
using Events;
using UnityEngine;
using Event = Events.Event;

namespace Gameplay.Perfect
{
    public class PerfectDisabled : MonoBehaviour
    {
        [SerializeField] private bool _actOnRenderers;

        // ------------
        // Mono methods

        private void Awake()
        {
            // The listeners are registered in Awake rather than OnEnable, so they stay alive while
            // the object is inactive; that is what lets EXIT_MAX switch it back on.
            GameEvents.AddListener(PerfectEvent.ENTER_MAX, EnterPerfect);
            GameEvents.AddListener(PerfectEvent.EXIT_MAX, ExitPerfect);
            
            if (FindObjectOfType<PerfectManager>().IsMaxPerfect())
            {
                EnterPerfect(null);
            }
            else
            {
                ExitPerfect(null);
            }
        }
        
        // ---------------
        // Private methods
        
        private void ExitPerfect(Event e)
        {
            if (_actOnRenderers)
            {
                // GetComponents reads this object only, so renderers on child objects keep their
                // state.
                foreach (Renderer renderer in GetComponents<Renderer>())
                {
                    renderer.enabled = true;
                }
            }
            else
            {
                gameObject.SetActive(true);
            }
        }
        
        private void EnterPerfect(Event e)
        {
            if (_actOnRenderers)
            {
                foreach (Renderer renderer in GetComponents<Renderer>())
                {
                    renderer.enabled = false;
                }
            }
            else
            {
                gameObject.SetActive(false);
            }
        }

        private void OnDestroy()
        {
            GameEvents.RemoveListener(PerfectEvent.ENTER_MAX, EnterPerfect);
            GameEvents.RemoveListener(PerfectEvent.EXIT_MAX, ExitPerfect);
        }
    }
}
