/*
 * Builds the example scene in code and returns handles to the parts Program reads. Load creates an
 * inactive root, and Build fills it with the managers, the perfect-streak objects, the player, the
 * bloom and the canvas UI. Build sets private serialized fields through Host.SetField, and Load
 * activates the root afterwards. BuildScoring and BuildSkinsMenu each fill one part of the canvas,
 * CreateSkinAssets makes one asset per skin id, and Add makes each child with a RectTransform
 * under a given parent.
 */
using System;
using System.Linq;
using Challenges;
using Currency;
using Gameplay.Perfect;
using Gameplay.Player;
using Lean.Localization;
using Skins;
using Stats;
using UI;
using UI.Skins;
using UnityEngine;
using UnityEngine.PostProcessing;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Does the part of the scene that Unity would load: the objects, the project's components
    /// with their serialized fields, blank sprites, a few phrases, and what the scene wires.
    /// </summary>
    public class Scene
    {
        public SkinsManager SkinsManager;
        public PerfectManager PerfectManager;
        public GameObject[] PerfectTexts;
        public GameObject PerfectEnabledObject, PerfectDisabledObject;
        public Renderer PerfectEnabledRenderer, PerfectDisabledRenderer;
        public PlayerController Player;
        public Transform PlayerRenderer;
        public PostProcessingProfile PostProcessingProfile;
        public ScoringUI ScoringUI;
        public Text ScoreText, BestScoreText;
        public Image BestScoreImage;
        public TabGroup TabGroup;
        public SkinsTab[] Tabs;
        public SkinsList SkinsList;
        public ScrollRect SkinsScrollRect;
        public WaitPopUp WaitPopUp;
        public Image WaitArrow;
        public SkinUnlockNotification SkinUnlockNotification;
        public Image SkinUnlockIcon;

        /// <summary>
        /// Builds the scene inactive, then activates it, as loading it would: every Awake runs.
        /// </summary>
        public static Scene Load()
        {
            var scene = new Scene();
            var root = new GameObject("Scene");
            // The root stays inactive while Build runs, so components added under it wait for
            // activation before their Awake runs, and the fields set in Build are already in place
            // by then.
            root.SetActive(false);
            scene.Build(root.transform);
            root.SetActive(true);
            return scene;
        }

        private void Build(Transform root)
        {
            // The phrases are registered before any object is made; only the play-games phrase
            // takes a parameter.
            LeanLocalization.SetTranslation("English", "Unlock.PlayGames", "Play {0} games");
            LeanLocalization.SetTranslation("English", "Unlock.Secret", "A secret move unlocks it");

            // The four managers share one object under the root.
            var managers = Add<CurrencyManager>(root, "Managers").gameObject;
            managers.AddComponent<ChallengesManager>();
            managers.AddComponent<StatsManager>();
            SkinsManager = managers.AddComponent<SkinsManager>();
            foreach (var field in new[] { "_playerSkinsAssets", "_groundSkinsAssets", "_settingSkinsAssets" })
            {
                // Each of the three fields gets its own array with one SkinAssets per SkinId in
                // enum order, so the same id has a separate asset for each skin type.
                Host.SetField(SkinsManager, field, Enum.GetValues(typeof(SkinId)).Cast<SkinId>().Select(CreateSkinAssets).ToArray());
            }

            PerfectManager = managers.AddComponent<PerfectManager>();
            PerfectTexts = Enumerable.Range(1, 3).Select(i => Add<Text>(root, "PerfectText" + i).gameObject).ToArray();
            foreach (var text in PerfectTexts)
            {
                text.GetComponent<Text>().text = "PERFECT";
                text.AddComponent<Animator>();
            }
            // The multipliers and the three texts are private serialized fields, set here before
            // the root is activated.
            Host.SetField(PerfectManager, "_perfectMultipliers", new[] { 1, 2, 3, 5 });
            Host.SetField(PerfectManager, "_perfectTexts", PerfectTexts);

            PerfectEnabledObject = Add<PerfectEnabled>(root, "MaxStreakFlames").gameObject;
            PerfectDisabledObject = Add<PerfectDisabled>(root, "StreakHint").gameObject;
            PerfectEnabledRenderer = Add<Renderer>(root, "MaxStreakTrail");
            // Each renderer object gets its own PerfectEnabled or PerfectDisabled with
            // _actOnRenderers set, while the flame and hint objects keep the component as added.
            Host.SetField(PerfectEnabledRenderer.gameObject.AddComponent<PerfectEnabled>(), "_actOnRenderers", true);
            PerfectDisabledRenderer = Add<Renderer>(root, "PlainTrail");
            Host.SetField(PerfectDisabledRenderer.gameObject.AddComponent<PerfectDisabled>(), "_actOnRenderers", true);

            Player = Add<PlayerController>(root, "PlayerPhysics");
            var playerRenderer = Add<PlayerRenderer>(root, "PlayerRenderer");
            // The renderer object is separate from the physics object and is linked to it only
            // through this field.
            Host.SetField(playerRenderer, "_playerPhysics", Player.transform);
            PlayerRenderer = playerRenderer.transform;

            PostProcessingProfile = new PostProcessingProfile();
            var bloom = Add<PerfectBloom>(root, "Bloom");
            // The bloom gets the same profile object that Program reads when it prints the bloom
            // intensity.
            Host.SetField(bloom, "_ppProfile", PostProcessingProfile);
            Host.SetField(bloom, "_minBloomIntensity", 1f);
            Host.SetField(bloom, "_maxBloomIntensity", 3f);
            Host.SetField(bloom, "_maxBloomY", 10f);
            Host.SetField(bloom, "_enterBloomIntensity", 8f);
            Host.SetField(bloom, "_exitBloomIntensity", 6f);

            var canvas = Add<Canvas>(root, "Canvas").transform;
            ((RectTransform) canvas).sizeDelta = new Vector2(1080f, 1920f);
            BuildScoring(canvas);
            BuildSkinsMenu(canvas);

            WaitPopUp = Add<WaitPopUp>(canvas, "WaitPopUp");
            WaitArrow = Add<Image>(WaitPopUp.transform, "Arrow");
            Host.SetField(WaitPopUp, "_arrow", WaitArrow);
            Host.SetField(WaitPopUp, "_arrowShadow", Add<Image>(WaitPopUp.transform, "ArrowShadow"));
            Host.SetField(WaitPopUp, "_rotationDuration", 1f);

            SkinUnlockNotification = Add<SkinUnlockNotification>(canvas, "SkinUnlockNotification");
            SkinUnlockIcon = Add<Image>(SkinUnlockNotification.transform, "Icon");
            Host.SetField(SkinUnlockNotification, "_icon", SkinUnlockIcon);
        }

        private void BuildScoring(Transform canvas)
        {
            ScoringUI = Add<ScoringUI>(canvas, "Scoring");
            ScoreText = Add<Text>(ScoringUI.transform, "Score");
            BestScoreText = Add<Text>(ScoringUI.transform, "BestScore");
            BestScoreImage = Add<Image>(ScoringUI.transform, "BestScoreCrown");
            // The best-score text and the crown start at the same color, white at 0.8 alpha.
            BestScoreText.color = BestScoreImage.color = new Color(1f, 1f, 1f, 0.8f);
            Host.SetField(ScoringUI, "_scoreText", ScoreText);
            Host.SetField(ScoringUI, "_bestScoreText", BestScoreText);
            Host.SetField(ScoringUI, "_bestScoreImage", BestScoreImage);
            Host.SetField(ScoringUI, "_fadeOutDuration", 0.2f);
            Host.SetField(ScoringUI, "_fadeInDuration", 0.5f);
        }

        private void BuildSkinsMenu(Transform canvas)
        {
            TabGroup = Add<TabGroup>(canvas, "SkinsTabs");
            // The tabs are made in Player, Ground, Setting order, each with a Button child first
            // and a Progress text second.
            Tabs = new[] { SkinType.Player, SkinType.Ground, SkinType.Setting }.Select(skinType =>
            {
                var tab = Add<SkinsTab>(TabGroup.transform, skinType + "Tab");
                tab.SkinType = skinType;
                Add<Button>(tab.transform, "Button");
                Host.SetField(tab, "_progressText", Add<Text>(tab.transform, "Progress"));
                return tab;
            }).ToArray();

            // The row template stays outside the scene root and is handed to SkinsList below as
            // its item prefab.
            var row = new GameObject("SkinRow", typeof(RectTransform)) { IsPrefab = true };
            ((RectTransform) row.transform).sizeDelta = new Vector2(300f, 300f);
            var rowRenderer = row.AddComponent<SkinsListItemRenderer>();
            row.AddComponent<Button>();
            // The three child images are added in this order, Image, Selected, New, which is the
            // order Describe in Program reads them by index.
            Host.SetField(rowRenderer, "_image", Add<Image>(row.transform, "Image"));
            Host.SetField(rowRenderer, "_selectedImage", Add<Image>(row.transform, "Selected").gameObject);
            Host.SetField(rowRenderer, "_newImage", Add<Image>(row.transform, "New").gameObject);

            SkinsScrollRect = Add<ScrollRect>(canvas, "SkinsList");
            // The content is the layout group's own RectTransform, and its rows are spaced 20
            // apart.
            SkinsScrollRect.content = (RectTransform) Add<HorizontalLayoutGroup>(SkinsScrollRect.transform, "Content").transform;
            SkinsScrollRect.content.GetComponent<HorizontalLayoutGroup>().spacing = 20f;
            SkinsList = SkinsScrollRect.gameObject.AddComponent<SkinsList>();
            Host.SetField(SkinsList, "_itemRendererPrefab", rowRenderer);
            Host.SetField(SkinsList, "_maxVelocityForSnapping", 50f);
            Host.SetField(SkinsList, "_snapDuration", 0.25f);
            // Selecting a tab calls SkinsList.OnTabSelected; the listener is added only after
            // SkinsList exists.
            TabGroup.OnTabSelected.AddListener(SkinsList.OnTabSelected);
        }

        private static SkinAssets CreateSkinAssets(SkinId skinId)
        {
            var assets = new SkinAssets { Id = skinId, SkinSelectorSprite = new Sprite { name = skinId + "Sprite" } };
            // Only Fireball gets the play-games phrase with the parameter 10; every other id gets
            // the secret phrase with no parameter.
            var playGames = skinId == SkinId.Fireball;
            Host.SetField(assets, "_localizedUnlockingPhrase", playGames ? "Unlock.PlayGames" : "Unlock.Secret");
            Host.SetField(assets, "_localizedUnlockingParameterValue", playGames ? "10" : null);
            return assets;
        }

        private static T Add<T>(Transform parent, string name) where T : Component
        {
            var gameObject = new GameObject(name, typeof(RectTransform));
            // The child is parented before its component is added, so under the inactive root
            // Unity holds back that component's Awake until the root is activated.
            gameObject.transform.SetParent(parent);
            return gameObject.AddComponent<T>();
        }
    }
}
