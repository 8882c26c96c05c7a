/*
 * Drives one scripted round through the shared event bus and prints what the scene's components
 * end up showing. Main loads the scene and subscribes a listener that fills the unlock
 * notification. It then sends the start, height, climax, landing and score events for each of six
 * jumps, running frames between them. After the death and game-over events it reads back the
 * perfect texts, every stat key in PlayerPrefs, each skin tab and the skin list rows, which
 * Describe turns into state names.
 */
using System;
using System.Linq;
using System.Reflection;
using Events;
using Gameplay;
using Skins;
using Stats;
using UI.Skins;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Loads the scene, plays one short round by sending the events that the gameplay would send,
    /// and prints what the project's scripts made of it.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var scene = Scene.Load();
            Host.RunFrame();
            // The cast needs every event sent with this type to be a SkinEvent; any other Event
            // class sent under this type string would throw InvalidCastException.
            GameEvents.AddListener("SkinEvent.Unlocked", e =>
            {
                var skinEvent = (SkinEvent) e;
                scene.SkinUnlockNotification.Init(skinEvent.SkinType, skinEvent.SkinId);
                Print("Unlock notification shows " + scene.SkinUnlockIcon.sprite.name);
            });

            GameEvents.DispatchEvent(new GameStartedEvent());
            // Six landings in order; only the fifth is plain, so four perfect landings come before
            // it and one after it.
            var landings = new[] { true, true, true, true, false, true };
            for (var jump = 0; jump < landings.Length; jump++)
            {
                GameEvents.DispatchEvent(new JumpEvent(JumpEvent.STARTED));
                GameEvents.DispatchEvent(new JumpEvent(JumpEvent.HIGH));
                // With jump counting from 0, the huge event goes out on the first and fourth jumps
                // (jump 0 and 3), each of which is also sent as high.
                if (jump % 3 == 0)
                {
                    GameEvents.DispatchEvent(new JumpEvent(JumpEvent.HUGE));
                }
                // The player's height is set before the climax event, which reports half a unit
                // more: jump 2 sits at 6 and reports 6.5.
                scene.Player.transform.position = new Vector3(0f, 4f + jump, 0f);
                GameEvents.DispatchEvent(new JumpClimaxEvent(4.5f + jump));
                Host.RunFrames(20);
                GameEvents.DispatchEvent(new LandingValidatedEvent(new Landing(landings[jump])));
                // The multiplier is read after the landing event has been dispatched, and the
                // score sent is twice that value: a multiplier of 3 scores 6.
                GameEvents.DispatchEvent(new ScoreEvent(2 * scene.PerfectManager.GetMultiplier()));
                Host.RunFrames(20);
                Print("Jump " + (jump + 1) + ": " + (landings[jump] ? "perfect" : "plain") + " landing, multiplier x" + scene.PerfectManager.GetMultiplier()
                      + (scene.PerfectManager.IsMaxPerfect() ? ", top streak, bloom " + scene.PostProcessingProfile.bloom.settings.bloom.intensity.ToString("0.00") : ""));
            }

            GameEvents.DispatchEvent(new DeathEvent());
            // The game-over score is the saved best score, read before the event goes out.
            GameEvents.DispatchEvent(new GameOverEvent(PlayerPrefs.GetInt(StatsManager.BestScoreInOneGameStatKey)));
            Host.RunFrames(30);

            Print("Perfect texts: " + string.Join(" | ", scene.PerfectTexts.Select(t => t.GetComponent<Text>().text.Replace("\n", " "))));
            // Reflection finds the public constants of StatsManager; GetValue(null) works because
            // constants are static, and the cast holds because each one is a string.
            Print("Stats: " + string.Join(", ", typeof(StatsManager).GetFields(BindingFlags.Public | BindingFlags.Static)
                                                        .Select(f => (string) f.GetValue(null)).Select(key => key + "=" + PlayerPrefs.GetInt(key))));
            foreach (var tab in scene.Tabs)
            {
                var skins = scene.SkinsManager.GetSkinsForType(tab.SkinType);
                // The first Text under a tab is its Progress text, since the tab's Button has no
                // Text; only locked skins that report progress are listed.
                Print(tab.SkinType + " skins " + tab.GetComponentsInChildren<Text>()[0].text + " unlocked, current "
                      + scene.SkinsManager.GetCurrentSkinForType(tab.SkinType) + "; to unlock: "
                      + string.Join(", ", skins.Where(s => !s.IsUnlocked() && s.GetProgress() != null).Select(s => s.Id + " " + s.GetProgress())));
            }

            Print("Fireball hint: " + scene.SkinsManager.GetSkinAssets(SkinType.Player, SkinId.Fireball).GetUnlockingText());
            Print("Skins list: " + string.Join(" ", scene.SkinsScrollRect.content.GetComponentsInChildren<SkinsListItemRenderer>().Select(Describe)));
        }

        /// <summary>
        /// A row as it is drawn, such as "Default(selected)".
        /// </summary>
        public static string Describe(SkinsListItemRenderer row)
        {
            // Inactive children are included so the Image, Selected and New children keep indices
            // 0, 1 and 2 whether they are shown or hidden.
            var images = row.GetComponentsInChildren<Image>(true);
            // The checks run in order: a faded image means locked even if Selected is shown, and
            // Selected wins over New.
            var state = images[0].color.a < 1f ? "locked" : images[1].gameObject.activeSelf ? "selected" : images[2].gameObject.activeSelf ? "new" : "unlocked";
            return row.Data.SkinId + "(" + state + ")";
        }

        private static void Print(string line)
        {
            Console.WriteLine("> " + line);
        }
    }
}
