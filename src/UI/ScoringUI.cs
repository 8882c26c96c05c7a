/*
 * Shows the score and best-score display only when GameSettings reports UseClassicScoring as true.
 * Otherwise Awake deactivates the object and registers nothing. When enabled, Awake stores each
 * graphic's authored alpha, hides the score text at once, and subscribes six handlers to
 * GameEvents. Game or challenge start fades the score back in, death and revive switch the whole
 * object off and on, and the skin menu opening or closing fades the best-score text and image out
 * or back to their stored alphas. OnDestroy removes those same six listeners.
 */
using DG.Tweening;
using Events;
using Gameplay.Settings;
using UnityEngine;
using UnityEngine.UI;
using Event = Events.Event;

namespace UI
{
public class ScoringUI : MonoBehaviour
{
    [SerializeField]
    private Text _scoreText;
    [SerializeField]
    private Text _bestScoreText;
    [SerializeField]
    private Image _bestScoreImage;
    [SerializeField]
    private float _fadeOutDuration;
    [SerializeField]
    private float _fadeInDuration;

    /// <summary>
    /// Captured from the editor-set colours, so a fade-in goes back to the authored opacity and not
    /// to full: a text authored at 0.8 alpha returns to 0.8.
    /// </summary>
    private float _scoreTextAlpha;
    private float _bestScoreTextAlpha;
    private float _bestScoreImageAlpha;


    private void Awake()
    {
        if (!GameSettings.GetBool(GameSettings.Id.UseClassicScoring))
        {
            gameObject.SetActive(false);
            return;
        }

        _scoreTextAlpha     = _scoreText.color.a;
        _bestScoreTextAlpha = _bestScoreText.color.a;
        _bestScoreImageAlpha = _bestScoreImage.color.a;

        // A zero-duration fade makes the score invisible at once, so it only appears when a start
        // event fades it in.
        _scoreText.DOFade(0.0f, 0.0f);

        GameEvents.AddListener("GameStartedEvent", OnGameStarted);
        GameEvents.AddListener("ChallengeEvent.Started", OnGameStarted);
        GameEvents.AddListener("DeathEvent", OnPlayerDeath);
        GameEvents.AddListener(ReviveEvent.TYPE, OnPlayerRevive);
        GameEvents.AddListener("SkinMenuEvent.Open", OnMenuOpened);
        GameEvents.AddListener("SkinMenuEvent.Close", OnMenuClosed);
    }

    private void OnGameStarted(Event obj)
    {
        _scoreText.DOFade(_scoreTextAlpha, _fadeInDuration);
    }

    private void OnPlayerDeath(Event obj)
    {
        // Listeners are removed only in OnDestroy, so they stay registered while the object is
        // inactive, and OnPlayerRevive can still switch it back on.
        gameObject.SetActive(false);
    }

    private void OnPlayerRevive(Event obj)
    {
        gameObject.SetActive(true);
    }

    private void OnMenuOpened(Event obj)
    {
        _bestScoreText.DOFade(0f, _fadeOutDuration);
        _bestScoreImage.DOFade(0f, _fadeOutDuration);
    }

    private void OnMenuClosed(Event obj)
    {
        _bestScoreText.DOFade(_bestScoreTextAlpha, _fadeInDuration);
        _bestScoreImage.DOFade(_bestScoreImageAlpha, _fadeInDuration);
    }

    private void OnDestroy()
    {
        GameEvents.RemoveListener("GameStartedEvent", OnGameStarted);
        GameEvents.RemoveListener("ChallengeEvent.Started", OnGameStarted);
        GameEvents.RemoveListener("DeathEvent", OnPlayerDeath);
        GameEvents.RemoveListener(ReviveEvent.TYPE, OnPlayerRevive);
        GameEvents.RemoveListener("SkinMenuEvent.Open", OnMenuOpened);
        GameEvents.RemoveListener("SkinMenuEvent.Close", OnMenuClosed);
    }
}
}
