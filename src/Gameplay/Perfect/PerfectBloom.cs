/*
 * Drives the bloom intensity of a post-processing profile from the max-perfect events. It starts
 * at full intensity and fades to zero. Entering max perfect flashes to a set value, eases to the
 * minimum, then hands control to Update, which follows the player's height each frame. Exiting
 * flashes again and fades to zero. The _updateBloom flag and the DOTween id this keep the
 * per-frame mapping and the tweens from overwriting each other.
 */
using Events;
using DG.Tweening;
using UnityEngine;
using UnityEngine.PostProcessing;
using Event = Events.Event;

namespace Gameplay.Perfect
{
    public class PerfectBloom : MonoBehaviour
    {
        [SerializeField] private PostProcessingProfile _ppProfile;
        [SerializeField] private float _minBloomIntensity;
        [SerializeField] private float _maxBloomIntensity;
        [SerializeField] private float _minBloomY;
        [SerializeField] private float _maxBloomY;
        [SerializeField] private float _enterBloomIntensity;
        [SerializeField] private float _exitBloomIntensity;

        private Transform _playerTransform;
        private bool _updateBloom;
        private BloomModel.Settings bloomSettings;
        
        private void Awake()
        {
            _playerTransform = FindObjectOfType<Player.PlayerController>().transform;

            _updateBloom = false;
            // Starting at 1 makes the fade in Start run from full bloom down to 0 over 0.3 s.
            SetBloomIntensity(1f);
            
            GameEvents.AddListener(PerfectEvent.ENTER_MAX, EnterPerfect);
            GameEvents.AddListener(PerfectEvent.EXIT_MAX, ExitPerfect);
        }

        private void Start()
        {            
            // Fade out
            DOTween.To(GetBloomIntensity, SetBloomIntensity, 0f, 0.3f).SetEase(Ease.OutCirc);
        }
        
        private void EnterPerfect(Event e)
        {
            SetBloomIntensity(_enterBloomIntensity);
            
            // Fade in
            DOTween.Sequence()
                .Append(DOTween.To(GetBloomIntensity, SetBloomIntensity, _minBloomIntensity, 0.3f).SetEase(Ease.OutCirc))
                .AppendCallback(() => _updateBloom = true)
                .SetId(this);
        }

        private void ExitPerfect(Event e)
        {
            // Cleared before the fade-out, otherwise Update would reset intensity every frame; a
            // fade-in still running is killed so that it cannot set it again.
            DOTween.Kill(this);
            _updateBloom = false;
            
            SetBloomIntensity(_exitBloomIntensity);
            
            // Fade out
            DOTween.To(GetBloomIntensity, SetBloomIntensity, 0f, 0.25f).SetEase(Ease.OutCirc);
        }

        private void Update()
        {
            if (!_updateBloom) return;

            // With _minBloomY 0, _maxBloomY 10 and intensities 1 and 3, a height of 5 gives t 0.5
            // and intensity 2; any height below 0 gives 1 and any above 10 gives 3.
            float t = Mathf.Clamp((_playerTransform.position.y - _minBloomY) / (_maxBloomY - _minBloomY), 0f, 1f);
            SetBloomIntensity(_minBloomIntensity + t * (_maxBloomIntensity - _minBloomIntensity));
        }
        
        private void SetBloomIntensity(float value)
        {            
            // The settings are copied out, changed and assigned back as a whole, so the new
            // intensity reaches the profile through the bloom model's setter.
            bloomSettings = _ppProfile.bloom.settings;
            bloomSettings.bloom.intensity = value;
            _ppProfile.bloom.settings = bloomSettings;
        }

        private float GetBloomIntensity()
        {
            return _ppProfile.bloom.settings.bloom.intensity;
        }
        
        private void OnDestroy()
        {
            GameEvents.RemoveListener(PerfectEvent.ENTER_MAX, EnterPerfect);
            GameEvents.RemoveListener(PerfectEvent.EXIT_MAX, ExitPerfect);
        }
    }
}
