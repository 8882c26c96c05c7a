/*
 * Drives the perfect-landing multiplier, the objects and renderers switched at its top level, the
 * bloom flash and the player's look, by sending events on the bus and running host frames. Each
 * test loads the scene first. Per the asserts, one perfect landing takes the multiplier to 2, two
 * to 3 and three to its top of 5, where ENTER_MAX is sent; a plain landing resets it to 1 and
 * sends EXIT_MAX.
 */
using System.Collections.Generic;
using System.Linq;
using Events;
using Gameplay;
using Gameplay.Perfect;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class GameplayTests : SceneTest
    {
        /// <summary>
        /// Sends one validated landing: a perfect one raises the multiplier a level and a plain one
        /// resets it to 1.
        /// </summary>
        private static void Land(bool perfect)
        {
            Send(new LandingValidatedEvent(new Landing(perfect)));
        }

        /// <summary>
        /// Starts a game and lands perfectly three times, the count that takes the multiplier
        /// through 2 and 3 up to its top of 5.
        /// </summary>
        private static void ReachTheTopLevel()
        {
            Send(new GameStartedEvent());
            Land(true);
            Land(true);
            Land(true);
        }

        /// <summary>
        /// Bloom intensity from the scene's post-processing profile, the value the bloom test
        /// follows.
        /// </summary>
        private float Bloom
        {
            get { return Scene.PostProcessingProfile.bloom.settings.bloom.intensity; }
        }

        [Fact]
        public void PerfectLandingsRaiseTheMultiplierToTheTopAndAPlainOneResetsIt()
        {
            Load();
            var levels = new List<string>();
            GameEvents.AddListener(PerfectEvent.ENTER_MAX, e => levels.Add(e.Type));
            GameEvents.AddListener(PerfectEvent.EXIT_MAX, e => levels.Add(e.Type));
            ReachTheTopLevel();
            // A fourth perfect landing keeps the multiplier at 5 and sends no second ENTER_MAX, as
            // the final list shows.
            Land(true);

            Assert.Equal(5, Scene.PerfectManager.GetMultiplier());
            Assert.Equal(new[] { "PERFECT\nX2", "PERFECT\nX3", "PERFECT\nX5" }, Scene.PerfectTexts.Select(t => t.GetComponent<Text>().text));
            Assert.True(Scene.PerfectTexts[2].GetComponent<Animator>().GetBool("PerfectTrigger"));

            Land(false);
            Assert.Equal(1, Scene.PerfectManager.GetMultiplier());
            Assert.Equal(new[] { PerfectEvent.ENTER_MAX, PerfectEvent.EXIT_MAX }, levels);
        }

        [Fact]
        public void LandingsCountOnlyWhileAGameOrChallengeRuns()
        {
            Load();
            // No game or challenge is running yet, so this landing is ignored and the multiplier
            // stays 1.
            Land(true);
            Assert.Equal(1, Scene.PerfectManager.GetMultiplier());

            Send(new ChallengeEvent(ChallengeEvent.Started));
            Land(true);
            Assert.Equal(2, Scene.PerfectManager.GetMultiplier());

            // Death resets the multiplier; after a failed challenge landings still count for
            // nothing until a revive resumes play.
            Send(new DeathEvent());
            Assert.Equal(1, Scene.PerfectManager.GetMultiplier());

            Send(new ChallengeEvent(ChallengeEvent.Failed));
            Land(true);
            Assert.Equal(1, Scene.PerfectManager.GetMultiplier());

            Send(new ReviveEvent());
            Land(true);
            Assert.Equal(2, Scene.PerfectManager.GetMultiplier());
        }

        [Fact]
        public void TheTopLevelShowsAndHidesObjectsOrTheirRenderers()
        {
            Load();
            // Plain, top, plain: each pass checks the state after leaving or entering the top
            // level. The renderers' own objects stay active throughout, because only their
            // renderers are switched.
            foreach (var top in new[] { false, true, false })
            {
                if (top)
                {
                    ReachTheTopLevel();
                }
                else
                {
                    Land(false);
                }

                Assert.Equal(top, Scene.PerfectEnabledObject.activeSelf);
                Assert.Equal(!top, Scene.PerfectDisabledObject.activeSelf);
                Assert.Equal(top, Scene.PerfectEnabledRenderer.enabled);
                Assert.Equal(!top, Scene.PerfectDisabledRenderer.enabled);
                Assert.True(Scene.PerfectEnabledRenderer.gameObject.activeSelf && Scene.PerfectDisabledRenderer.gameObject.activeSelf);
            }
        }

        [Fact]
        public void AnObjectWakingAtTheTopLevelTakesItsStateAtOnce()
        {
            Load();
            ReachTheTopLevel();
            // Objects created after the top level is reached take the matching state as they are
            // added, without waiting for another ENTER_MAX.
            Assert.True(new GameObject("Late").AddComponent<PerfectEnabled>().gameObject.activeSelf);
            Assert.False(new GameObject("Late").AddComponent<PerfectDisabled>().gameObject.activeSelf);
        }

        [Fact]
        public void BloomFlashesOnTheTopLevelAndFollowsThePlayersHeightThere()
        {
            Load();
            // Thirty frames without the top level leave bloom at 0.
            Host.RunFrames(30);
            Assert.Equal(0f, Bloom);

            ReachTheTopLevel();
            // Reaching the top sets the intensity to 8 at once; after frames it follows the
            // player's height: 2 at height 5, then 3 at height 25 after a single frame.
            Assert.Equal(8f, Bloom);
            Scene.Player.transform.position = new Vector3(0f, 5f, 0f);
            Host.RunFrames(30);
            Assert.Equal(2f, Bloom, 3);
            Scene.Player.transform.position = new Vector3(0f, 25f, 0f);
            Host.RunFrame();
            Assert.Equal(3f, Bloom, 3);

            // Leaving the top level sets 6 at once, and 30 frames later bloom is back at 0.
            Land(false);
            Assert.Equal(6f, Bloom);
            Host.RunFrames(30);
            Assert.Equal(0f, Bloom);
        }

        [Fact]
        public void ThePlayersLookFollowsItsPhysicsBody()
        {
            Load();
            // The player's transform moves and, after one frame, the separate renderer transform
            // has copied its position.
            Scene.Player.transform.position = new Vector3(1f, 2f, 3f);
            Host.RunFrame();
            Assert.Equal(new Vector3(1f, 2f, 3f), Scene.PlayerRenderer.position);
        }
    }
}
