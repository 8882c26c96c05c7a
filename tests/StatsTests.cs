/*
 * Checks the stats manager: each stat's PlayerPrefs key is one of its public static string fields,
 * and events sent on the bus update and save those stats. The Jump helper plays one jump as a
 * started event, any height events, then a climax. The tests cover a full round, the stats a
 * challenge may not touch, per-game bests, streaks and the consecutive-days count.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Events;
using Gameplay;
using Stats;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class StatsTests : SceneTest
    {
        /// <summary>
        /// A jump with no height events counts as one that is not high, which breaks the high-jump
        /// streak.
        /// </summary>
        private static void Jump(params string[] heights)
        {
            Send(new JumpEvent(JumpEvent.STARTED));
            foreach (var height in heights)
            {
                Send(new JumpEvent(height));
            }
            Send(new JumpClimaxEvent(1f));
        }

        [Fact]
        public void ARoundRecordsAndSavesEveryStat()
        {
            Load();
            var updated = new List<string>();
            GameEvents.AddListener(StatUpdateEvent.TYPE, e => updated.Add(((StatUpdateEvent) e).Key));

            Send(new GameStartedEvent());
            Send(new JumpEvent(JumpEvent.STARTED));
            Send(new JumpEvent(JumpEvent.HIGH));
            Send(new JumpEvent(JumpEvent.HUGE));
            Send(new JumpClimaxEvent(12.9f));
            Send(new LandingValidatedEvent(new Landing(true)));
            Send(new ScoreEvent(7));
            Send(new DeathEvent());
            Send(new ReviveEvent());

            // Every public static field is taken as a stat key, so a new field of that kind must
            // also be set by this round or the test fails.
            var keys = typeof(StatsManager).GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => (string) f.GetValue(null)).ToArray();
            var expected = keys.ToDictionary(k => k, k => 1);
            // The score of 7 feeds both the total and the best in one game; the climax height 12.9
            // is saved as the int 12; every other stat is 1 after this single round.
            expected[StatsManager.TotalScoreStatKey] = expected[StatsManager.BestScoreInOneGameStatKey] = 7;
            expected[StatsManager.HighestJumpStatKey] = 12;
            Assert.Equal(expected, keys.ToDictionary(k => k, k => PlayerPrefs.GetInt(k)));
            // Each stat sends exactly one update event in this round.
            Assert.Equal(keys.OrderBy(k => k), updated.OrderBy(k => k));
        }

        [Fact]
        public void ChallengesOnlyUpdateTheStatsThatAllowThem()
        {
            Load();
            // Inside a challenge the jump counts stay at 0, while death still records 1 for the
            // days-played stat.
            Send(new ChallengeEvent(ChallengeEvent.Started));
            Jump(JumpEvent.HIGH);
            Send(new DeathEvent());

            Assert.Equal(0, PlayerPrefs.GetInt(StatsManager.TotalJumpsStatKey));
            Assert.Equal(0, PlayerPrefs.GetInt(StatsManager.BestJumpsInOneGameStatKey));
            Assert.Equal(1, PlayerPrefs.GetInt(StatsManager.BestConsecutiveDaysPlayedStatKey));
        }

        [Fact]
        public void BestInOneGameCountsEachGameAlone()
        {
            Load();
            // Games of 3, 2 and 4 jumps: the best stays 3 after the second game and becomes 4
            // after the third, so each game is counted on its own; the total adds all nine.
            foreach (var jumps in new[] { 3, 2, 4 })
            {
                Send(new GameStartedEvent());
                for (var i = 0; i < jumps; i++)
                {
                    Jump();
                }
                Assert.Equal(Math.Max(jumps, 3), PlayerPrefs.GetInt(StatsManager.BestJumpsInOneGameStatKey));
            }

            Assert.Equal(9, PlayerPrefs.GetInt(StatsManager.TotalJumpsStatKey));
        }

        [Fact]
        public void StreaksBreakOnAJumpOrLandingThatFallsShort()
        {
            Load();
            // High, high, plain, high gives a best of 2 high jumps, and perfect, perfect, plain,
            // perfect gives a best of 2 perfects. These jumps are sent before any game starts and
            // still count.
            Jump(JumpEvent.HIGH);
            Jump(JumpEvent.HIGH);
            Jump();
            Jump(JumpEvent.HIGH);
            Send(new GameStartedEvent());
            foreach (var perfect in new[] { true, true, false, true })
            {
                Send(new LandingValidatedEvent(new Landing(perfect)));
            }

            Assert.Equal(2, PlayerPrefs.GetInt(StatsManager.BestConsecutiveHighJumpsStatKey));
            Assert.Equal(2, PlayerPrefs.GetInt(StatsManager.BestConsecutivePerfectsStatKey));
        }

        [Fact]
        public void ConsecutiveDaysCountOncePerDayAndRestartAfterAGap()
        {
            // With yesterday saved as the last day and a run of 2, the first death makes the run
            // 3; a second death on the same day adds nothing. The day is saved as an
            // invariant-culture string.
            PlayerPrefs.SetString("BestConsecutiveDaysPlayed.LastDayPlayed", DateTime.Today.AddDays(-1).ToString(CultureInfo.InvariantCulture));
            PlayerPrefs.SetInt("BestConsecutiveDaysPlayed.ConsecutiveDays", 2);
            Load();
            Send(new DeathEvent());
            Send(new DeathEvent());
            Assert.Equal(3, PlayerPrefs.GetInt(StatsManager.BestConsecutiveDaysPlayedStatKey));

            // Moving the saved last day back two days breaks the run: the next ChallengeEvent.Exit
            // restarts it at 1, while the best stays 3.
            PlayerPrefs.SetString("BestConsecutiveDaysPlayed.LastDayPlayed", DateTime.Today.AddDays(-2).ToString(CultureInfo.InvariantCulture));
            Send("ChallengeEvent.Exit");
            Assert.Equal(1, PlayerPrefs.GetInt("BestConsecutiveDaysPlayed.ConsecutiveDays"));
            Assert.Equal(3, PlayerPrefs.GetInt(StatsManager.BestConsecutiveDaysPlayedStatKey));
        }
    }
}
