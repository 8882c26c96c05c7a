/*
 * Drives the UI through the scene: the score fades, the skins list with its centring, snapping and
 * tap selection, the skin tabs, the wait pop-up and the unlock notification. Rows describes each
 * list row with Program.Describe as the skin id with its state in brackets. Centred turns a row
 * index into the content position that centres that row. Fades and snaps are checked after a set
 * number of host frames.
 */
using System.Linq;
using Events;
using Example;
using Skins;
using UI;
using UI.Skins;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class UITests : SceneTest
    {
        private string[] Rows()
        {
            return Scene.SkinsScrollRect.content.GetComponentsInChildren<SkinsListItemRenderer>().Select(Program.Describe).ToArray();
        }

        private float ContentX
        {
            get { return Scene.SkinsScrollRect.content.localPosition.x; }
        }

        /// <summary>
        /// Where the content stands with the row centred: pages of 320, 30 rows centred between
        /// the 15th and 16th.
        /// </summary>
        private static float Centred(int row)
        {
            // Row 0 stands at 15 * 320 - 160 = 4640 and row 3 at 12 * 320 - 160 = 3680; each later
            // row moves the content 320 further left.
            return (15 - row) * 320f - 160f;
        }

        private static void Tap(Component component)
        {
            // Invokes the first Button under the component directly, as a tap on it would.
            component.GetComponentInChildren<Button>().onClick.Invoke();
        }

        [Fact]
        public void TheScoreFadesInWithAGameAndTheBestScoreOutWithTheSkinsMenu()
        {
            Load();
            // The score starts transparent and is fully shown 40 frames after a game starts.
            Assert.Equal(0f, Scene.ScoreText.color.a);
            Send(new GameStartedEvent());
            Host.RunFrames(40);
            Assert.Equal(1f, Scene.ScoreText.color.a);

            // Opening the skins menu fades the best score and its image to 0 within 20 frames;
            // closing brings both back to 0.8, not 1.
            Send("SkinMenuEvent.Open");
            Host.RunFrames(20);
            Assert.Equal(0f, Scene.BestScoreText.color.a);
            Assert.Equal(0f, Scene.BestScoreImage.color.a);
            Send("SkinMenuEvent.Close");
            Host.RunFrames(40);
            Assert.Equal(0.8f, Scene.BestScoreText.color.a, 3);
            Assert.Equal(0.8f, Scene.BestScoreImage.color.a, 3);

            // Death hides the whole scoring UI, and a revive shows it again.
            Send(new DeathEvent());
            Assert.False(Scene.ScoringUI.gameObject.activeSelf);
            Send(new ReviveEvent());
            Assert.True(Scene.ScoringUI.gameObject.activeSelf);
        }

        [Fact]
        public void WithoutClassicScoringTheScoreStaysHidden()
        {
            // With classic scoring saved as off, even a revive leaves the scoring UI hidden.
            PlayerPrefs.SetInt("GameSettings.UseClassicScoring", 0);
            Load();
            Send(new ReviveEvent());
            Assert.False(Scene.ScoringUI.gameObject.activeSelf);
        }

        [Fact]
        public void TheListShowsTheRowsCentredOnTheCurrentSkinAndATapSelects()
        {
            PlayerPrefs.SetInt("Skins_Unlocked_Player_Beach", 1);
            // Beach, saved as unlocked, shows as such in row 3, and the list opens centred on the
            // selected Default.
            Load();
            Assert.Equal(30, Rows().Length);
            Assert.Equal(new[] { "Default(selected)", "Fireball(locked)", "Basketball(locked)", "Beach(unlocked)" }, Rows().Take(4));
            Assert.Equal(Centred(0), ContentX);

            var clicks = 0;
            GameEvents.AddListener("ButtonEvent.Click", e => clicks++);
            // Tapping Beach's row sends one click on the bus, selects the skin and, 20 frames
            // later, has its row centred.
            Tap(Scene.SkinsScrollRect.content.GetComponentsInChildren<SkinsListItemRenderer>()[3]);
            Host.RunFrames(20);

            Assert.Equal(Centred(3), ContentX);
            Assert.Equal(1, clicks);
            Assert.Equal(SkinId.Beach, Scene.SkinsManager.CurrentPlayerSkin.Id);
            Assert.Equal(new[] { "Default(unlocked)", "Fireball(locked)", "Basketball(locked)", "Beach(selected)" }, Rows().Take(4));
        }

        [Fact]
        public void ADragSnapsToTheClosestRowOnceSlowAndALockedSkinIsNotSelected()
        {
            Load();
            // With a velocity of 200 the content stays where the drag left it. Once it falls to
            // 20, the content snaps to the nearest row: Centred(1) is 100 away against 220 for
            // Centred(2). Landing on the locked Fireball does not select it.
            Scene.SkinsList.OnBeginDrag(new PointerEventData());
            Scene.SkinsScrollRect.content.localPosition = new Vector3(Centred(1) - 100f, 0f, 0f);
            Scene.SkinsScrollRect.velocity = new Vector2(-200f, 0f);
            Scene.SkinsList.OnEndDrag(new PointerEventData());
            Host.RunFrames(20);
            Assert.Equal(Centred(1) - 100f, ContentX);

            Scene.SkinsScrollRect.velocity = new Vector2(-20f, 0f);
            Host.RunFrames(20);
            Assert.Equal(Centred(1), ContentX);
            Assert.Equal(SkinId.Default, Scene.SkinsManager.CurrentPlayerSkin.Id);
        }

        [Fact]
        public void AnUnlockedRowShowsNewUntilItsSkinIsUsed()
        {
            Load();
            // Score 51 unlocks Alien in row 12, which shows as new until a game starts with it
            // selected.
            Send(new GameOverEvent(51));
            Assert.Equal("Alien(new)", Rows()[12]);
            Scene.SkinsManager.SelectSkin(SkinType.Player, SkinId.Alien);
            Send(new GameStartedEvent());
            Assert.Equal("Alien(selected)", Rows()[12]);
        }

        [Fact]
        public void TheFirstTabIsSelectedAndATapOnAnotherSwitchesTheList()
        {
            Load();
            var selections = 0;
            Scene.TabGroup.OnTabSelected.AddListener(tab => selections++);
            // After 20 frames the first tab is selected with its button scaled to 1.2, and each
            // tab's text gives unlocked over total skins for its type.
            Host.RunFrames(20);
            Assert.Equal(new[] { true, false, false }, Scene.Tabs.Select(t => t.IsSelected));
            Assert.Equal(1.2f, Scene.Tabs[0].GetComponentInChildren<Button>().transform.localScale.x, 3);
            Assert.Equal(new[] { "1/30", "1/8", "1/9" }, Scene.Tabs.Select(t => t.GetComponentInChildren<Text>().text));

            // The second tap on the tab that is already selected fires no further selection; the
            // list then shows the 8 ground skins with Default selected, and the first tab's button
            // goes back to scale 1.
            Tap(Scene.Tabs[1]);
            Tap(Scene.Tabs[1]);
            Host.RunFrames(20);
            Assert.Equal(1, selections);
            Assert.Equal(new[] { false, true, false }, Scene.Tabs.Select(t => t.IsSelected));
            Assert.Equal(1f, Scene.Tabs[0].GetComponentInChildren<Button>().transform.localScale.x, 3);
            Assert.Equal(8, Rows().Length);
            Assert.Equal("Default(selected)", Rows()[0]);

            // Unlocking Alien updates the player tab's count to 2/30 even while another tab is
            // shown.
            Send(new GameOverEvent(51));
            Assert.Equal("2/30", Scene.Tabs[0].GetComponentInChildren<Text>().text);
        }

        [Fact]
        public void TheWaitPopUpTurnsItsArrowsOnlyWhileShown()
        {
            Load();
            Assert.False(Scene.WaitPopUp.gameObject.activeSelf);
            // After 15 frames shown the arrow has turned about 90 degrees; once hidden, the pop-up
            // is inactive and the arrow keeps its angle.
            WaitPopUp.Show();
            Host.RunFrames(15);
            var angle = Scene.WaitArrow.transform.localEulerAngles.z;
            Assert.Equal(90f, angle, 1);

            WaitPopUp.Hide();
            Host.RunFrames(15);
            Assert.False(Scene.WaitPopUp.gameObject.activeSelf);
            Assert.Equal(angle, Scene.WaitArrow.transform.localEulerAngles.z);
        }

        [Fact]
        public void TheUnlockNotificationShowsTheSkinsIcon()
        {
            Load();
            // The icon is the skin's selector sprite itself, the same object rather than a copy.
            Scene.SkinUnlockNotification.Init(SkinType.Ground, SkinId.Lava);
            Assert.Same(Scene.SkinsManager.GetSkinAssets(SkinType.Ground, SkinId.Lava).SkinSelectorSprite, Scene.SkinUnlockIcon.sprite);
        }
    }
}
