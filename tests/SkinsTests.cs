/*
 * Covers the skins manager: the skins built at a first launch, what saved PlayerPrefs restore,
 * selecting and buying, and each way a skin unlocks: by a stat, an event, a challenge count, a
 * purchase, premium status, use of other skins or watched videos. Tests save values before Load so
 * the manager reads them at launch, then send bus events and check unlocks, selection, progress
 * strings and the new flag. The saved keys take the form Skins_Flag_Type_Id, as in
 * Skins_Unlocked_Player_Beach.
 */
using System;
using System.Collections.Generic;
using Currency;
using Events;
using Lean.Localization;
using Skins;
using Stats;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class SkinsTests : SceneTest
    {
        private SkinsManager Skins
        {
            get { return Scene.SkinsManager; }
        }

        /// <summary>
        /// Shortcut to the player skin with the given id, the type most tests check.
        /// </summary>
        private BaseSkin Skin(SkinId id)
        {
            return Skins.GetSkin(SkinType.Player, id);
        }

        [Fact]
        public void AFirstLaunchBuildsEverySkinAndSelectsTheDefaults()
        {
            // Before the first frame, in which the skins list selects the skin that it centres.
            Scene = Example.Scene.Load();
            // For each type: how many skins are built, and that only the default is unlocked and
            // selected.
            foreach (var (type, count) in new[] { (SkinType.Player, 30), (SkinType.Ground, 8), (SkinType.Setting, 9) })
            {
                Assert.Equal(count, Skins.GetSkinsCountForType(type));
                Assert.Equal(1, Skins.GetUnlockedSkinsCountForType(type));
                Assert.Equal(SkinId.Default, Skins.GetCurrentSkinForType(type).Id);
                Assert.True(Skins.GetCurrentSkinForType(type).IsSelected());
            }
        }

        [Fact]
        public void ALaterLaunchRestoresTheSelectionAndUnlocksWhatIsDue()
        {
            // Saved flags make Beach the unlocked and selected player skin, and ten saved games
            // meet Fireball's stat, so Load unlocks Fireball without any game being played.
            PlayerPrefs.SetInt("Skins_Unlocked_Player_Beach", 1);
            PlayerPrefs.SetInt("Skins_Selected_Player_Beach", 1);
            PlayerPrefs.SetInt(StatsManager.TotalGamesStatKey, 10);
            Load();

            Assert.Equal(SkinId.Beach, Skins.CurrentPlayerSkin.Id);
            Assert.False(Skin(SkinId.Default).IsSelected());
            Assert.True(Skin(SkinId.Fireball).IsUnlocked());
        }

        [Fact]
        public void SelectingASkinSavesItAndTellsTheBusAndThePlayer()
        {
            Load();
            var heard = new List<string>();
            GameEvents.AddListener("SkinEvent.Selected", e => heard.Add("bus " + ((SkinEvent) e).SkinId));
            Scene.Player.AddListener("SkinEvent.Selected", e => heard.Add("player " + ((SkinEvent) e).SkinId));

            // Bus listeners hear the selection before the player's own listener does.
            Skins.SelectSkin(SkinType.Ground, SkinId.Lava);

            Assert.Equal(new[] { "bus Lava", "player Lava" }, heard);
            Assert.Equal(SkinId.Lava, Skins.CurrentGroundSkin.Id);
            Assert.True(Skins.GetSkin(SkinType.Ground, SkinId.Lava).IsSelected());
            Assert.False(Skins.GetSkin(SkinType.Ground, SkinId.Default).IsSelected());
        }

        [Fact]
        public void BuyingASkinSpendsTheCoinsThenUnlocksAndSelectsIt()
        {
            PlayerPrefs.SetInt("Currency.Coins", 600);
            Load();

            // Alien costs 500: 600 coins leave exactly 100, as the pair of CanAfford checks shows.
            Assert.True(Skins.BuySkin(SkinType.Player, SkinId.Alien));
            Assert.True(Skin(SkinId.Alien).IsUnlocked());
            Assert.Equal(SkinId.Alien, Skins.CurrentPlayerSkin.Id);
            Assert.True(CurrencyManager.Instance.CanAfford(100));
            Assert.False(CurrencyManager.Instance.CanAfford(101));
        }

        [Fact]
        public void BuyingFailsWithTooFewCoinsAndThrowsForAnUnlockedSkin()
        {
            PlayerPrefs.SetInt("Currency.Coins", 499);
            Load();

            // 499 is one short of the 500 price, so nothing is spent; buying a skin that is
            // already unlocked throws instead of returning false.
            Assert.False(Skins.BuySkin(SkinType.Player, SkinId.Alien));
            Assert.False(Skin(SkinId.Alien).IsUnlocked());
            Assert.True(CurrencyManager.Instance.CanAfford(499));
            Assert.Throws<Exception>(() => Skins.BuySkin(SkinType.Player, SkinId.Default));
        }

        [Fact]
        public void AStatSkinUnlocksInPlayOnceItsStatGetsThere()
        {
            Load();
            var fireball = Skin(SkinId.Fireball);
            // Nine started games give progress 9/10; the tenth unlocks Fireball during play, not
            // only at launch.
            for (var game = 1; game < 10; game++)
            {
                Send(new GameStartedEvent());
            }

            Assert.Equal("9/10", fireball.GetProgress());
            Assert.False(fireball.IsUnlocked());
            Send(new GameStartedEvent());
            Assert.True(fireball.IsUnlocked());
        }

        [Fact]
        public void EventSkinsUnlockOnTheirEvents()
        {
            Load();
            // A game over with score 51 unlocks Alien and the no-hands-perfect event unlocks
            // Football; Ghost stays locked after these two.
            Send(new GameOverEvent(51));
            Send("SpecialEvent.NoHandsPerfect");

            Assert.True(Skin(SkinId.Alien).IsUnlocked());
            Assert.True(Skin(SkinId.Football).IsUnlocked());
            Assert.False(Skin(SkinId.Ghost).IsUnlocked());
        }

        [Fact]
        public void ChallengesUnlockByTheirCountAndHideTheirGameOvers()
        {
            // With nine completions saved, reaching the finish line unlocks Wink but not Glass.
            // The game over sent during the challenge leaves Ghost locked; the one sent after
            // ChallengeEvent.Exit unlocks it.
            PlayerPrefs.SetInt("Challenges.CompletedChallengesCount", 9);
            Load();
            Send(new ChallengeEvent(ChallengeEvent.Started));
            Send(new GameOverEvent(0));
            Assert.False(Skin(SkinId.Ghost).IsUnlocked());

            Send(new ChallengeEvent(ChallengeEvent.FinishLineReached));
            Assert.True(Skin(SkinId.Wink).IsUnlocked());
            Assert.False(Skin(SkinId.Glass).IsUnlocked());

            Send("ChallengeEvent.Exit");
            Send(new GameOverEvent(0));
            Assert.True(Skin(SkinId.Ghost).IsUnlocked());
        }

        [Fact]
        public void TheDiamondSkinNeedsTheNoAdsPurchase()
        {
            Load();
            // Only a successful purchase of the no-ads product unlocks Diamond; a coins purchase
            // does not.
            Send(new PurchaseEvent("PurchaseEvent.Success", "coins"));
            Assert.False(Skin(SkinId.Diamond).IsUnlocked());

            Send(new PurchaseEvent("PurchaseEvent.Success", "io.voodoo.iap.noads"));
            Assert.True(Skin(SkinId.Diamond).IsUnlocked());
        }

        [Fact]
        public void APremiumPlayerHasTheDiamondSkinAtLaunch()
        {
            // Premium status is read at launch, so it has to be set before Load.
            VoodooSauce.PremiumForTests = true;
            Load();
            Assert.True(Skin(SkinId.Diamond).IsUnlocked());
        }

        [Fact]
        public void UsingSkinsUnlocksTheFireballColours()
        {
            Load();
            // Each pass unlocks, selects and plays a game with a different skin, and FireballRed
            // stays locked before each game; after all four it is unlocked, while FireballGreen
            // shows 5/10.
            foreach (var id in new[] { SkinId.Alien, SkinId.Ghost, SkinId.Skull, SkinId.Vinyl })
            {
                Assert.False(Skin(SkinId.FireballRed).IsUnlocked());
                Skin(id).Unlock();
                Skins.SelectSkin(SkinType.Player, id);
                Send(new GameStartedEvent());
            }

            Assert.True(Skin(SkinId.FireballRed).IsUnlocked());
            Assert.Equal("5/10", Skin(SkinId.FireballGreen).GetProgress());
        }

        [Fact]
        public void ARewardedVideoSkinUnlocksAfterItsVideos()
        {
            // Built directly, without the scene: it needs two watched videos, and each call counts
            // one.
            var skin = new RewardedVideoSkin(SkinType.Ground, SkinId.Star, PriceTier.Tier3, 2);
            skin.OnRewardedVideoWatched();
            Assert.Equal("1/2", skin.GetProgress());
            Assert.False(skin.IsUnlocked());

            skin.OnRewardedVideoWatched();
            Assert.True(skin.IsUnlocked());
        }

        [Fact]
        public void AnUnlockedSkinStaysNewUntilAGameStartsWithItSelected()
        {
            Load();
            var used = new List<SkinId>();
            GameEvents.AddListener("SkinEvent.Used", e => used.Add(((SkinEvent) e).SkinId));
            // The game over unlocks Alien as new; a game started while Default is still selected
            // leaves Alien new.
            Send(new GameOverEvent(51));
            Send(new GameStartedEvent());
            Assert.Equal(new[] { Skin(SkinId.Alien) }, Skins.GetNewSkinsForType(SkinType.Player));

            // Starting a game with Alien selected marks it used, which empties the new list and
            // sends SkinEvent.Used for Alien.
            Skins.SelectSkin(SkinType.Player, SkinId.Alien);
            Send(new GameStartedEvent());
            Assert.Empty(Skins.GetNewSkinsForType(SkinType.Player));
            // The three default skins are used by the first game, Alien by the second.
            Assert.Equal(new[] { SkinId.Default, SkinId.Default, SkinId.Default, SkinId.Alien }, used);
        }

        [Fact]
        public void ASkinSavedAsNewIsUsedByAChallengeAfterALaunch()
        {
            // The new flag is saved and restored, and starting a challenge also counts as using
            // the selected skin.
            PlayerPrefs.SetInt("Skins_Unlocked_Player_Alien", 1);
            PlayerPrefs.SetInt("Skins_Selected_Player_Alien", 1);
            PlayerPrefs.SetInt("Skins_IsNew_Player_Alien", 1);
            Load();
            Assert.True(Skin(SkinId.Alien).IsNew());

            Send(new ChallengeEvent(ChallengeEvent.Started));
            Assert.False(Skin(SkinId.Alien).IsNew());
        }

        [Fact]
        public void TheUnlockHintComesFromThePhrasesWithItsValue()
        {
            Load();
            // The hint fills its phrase with the stat's value, 10 here; with French current,
            // Ghost's hint comes back as the phrase name Unlock.Secret.
            Assert.Equal("Play 10 games", Skins.GetSkinAssets(SkinType.Player, SkinId.Fireball).GetUnlockingText());

            LeanLocalization.CurrentLanguage = "French";
            Assert.Equal("Unlock.Secret", Skins.GetSkinAssets(SkinType.Player, SkinId.Ghost).GetUnlockingText());
        }
    }
}
