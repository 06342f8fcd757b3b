// The main scene, built as the editor would have saved it: every component of the game in its place, fields set,
// templates and prefabs (assets, not in the scene), blank placeholder sprites, textures and clips, and the scene's
// own button wiring that no script makes.
using System;
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public static class MainScene
{
    /// <summary>
    /// Path of the full-canvas touch button that Build creates. It must match the names "Canvas"
    /// and "TouchArea" given there.
    /// </summary>
    public const string TouchAreaPath = "Canvas/TouchArea";

    /// <summary>
    /// Build keeps these four components and both row objects so that AfterFirstFrame can later
    /// bind them to the user's first click weapon and first hero. If AfterFirstFrame ran before
    /// Build, it would find them null.
    /// </summary>
    static ClickUpgrader clickRow;
    static ClickUpgraderController clickRowController;
    static Hero heroRow;
    static HeroController heroRowController;
    static GameObject clickRowObject, heroRowObject;

    /// <summary>
    /// Creates an object with the given components. With a null parent it stays at the scene root.
    /// Passing false to SetParent keeps the local position, rotation and scale as created instead
    /// of adjusting them to preserve the world pose.
    /// </summary>
    static GameObject Go(string name, Transform parent, params Type[] types)
    {
        GameObject go = new GameObject(name, types);
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    /// <summary>
    /// Works like Go, but puts RectTransform first in the component list. For example, Ui("X", p,
    /// typeof(Image)) creates X with a RectTransform and an Image under p.
    /// </summary>
    static GameObject Ui(string name, Transform parent, params Type[] types)
    {
        List<Type> all = new List<Type> { typeof(RectTransform) };
        all.AddRange(types);
        return Go(name, parent, all.ToArray());
    }

    /// <summary>
    /// Like Ui, but it has no parent and the object is made through EngineLoop.Asset instead of Go.
    /// Every template below is created this way or through EngineLoop.Asset directly.
    /// </summary>
    static GameObject Prefab(string name, params Type[] types)
    {
        List<Type> all = new List<Type> { typeof(RectTransform) };
        all.AddRange(types);
        return EngineLoop.Asset(name, all.ToArray());
    }

    /// <summary>
    /// The text defaults to empty, and most labels here leave it that way.
    /// </summary>
    static TextPic Label(string name, Transform parent, string text = "")
    {
        TextPic label = Ui(name, parent, typeof(TextPic)).GetComponent<TextPic>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// A null label adds no child. An empty string still adds a Label child with empty text, and
    /// the ruby shop slots depend on that child, which they find later as "BuyButton/Label".
    /// </summary>
    static Button Btn(string name, Transform parent, string label = null)
    {
        Button button = Ui(name, parent, typeof(Image), typeof(Button)).GetComponent<Button>();
        if (label != null) Label("Label", button.transform, label);
        return button;
    }

    static Image Img(string name, Transform parent) { return Ui(name, parent, typeof(Image)).GetComponent<Image>(); }

    /// <summary>
    /// Creates an engine object with only its name set. The scene uses it for the sprites, textures
    /// and audio clips its fields expect.
    /// </summary>
    static T Named<T>(string name) where T : UnityEngine.Object, new()
    {
        T o = new T();
        o.name = name;
        return o;
    }

    /// <summary>
    /// Names run from prefix_0 to prefix_(count-1). For example, Sprites("hero", 3) gives hero_0,
    /// hero_1 and hero_2. A count of zero gives an empty list.
    /// </summary>
    static List<Sprite> Sprites(string prefix, int count)
    {
        List<Sprite> list = new List<Sprite>();
        for (int i = 0; i < count; i++) list.Add(Named<Sprite>(prefix + "_" + i));
        return list;
    }

    /// <summary>
    /// The view's content is its own child named Content, so the view's items belong under
    /// Scroll/Content.
    /// </summary>
    static DynamicScrollView Scroll(Transform parent)
    {
        GameObject scroll = Ui("Scroll", parent, typeof(DynamicScrollView));
        DynamicScrollView view = scroll.GetComponent<DynamicScrollView>();
        view.content = Ui("Content", scroll.transform).transform;
        return view;
    }

    /// <summary>
    /// Deactivates only the panel's direct children. The panel object itself stays active, so the
    /// scripts added to it stay live while everything inside is hidden.
    /// </summary>
    static void Hide(GameObject panel)
    {
        for (int i = 0; i < panel.transform.childCount; i++) panel.transform.GetChild(i).gameObject.SetActive(false);
    }

    /// <summary>
    /// Runs in stages: world and canvas objects, then templates, then scripts, then the scripts'
    /// fields, then button wiring, and finally the panels that start closed. Fields are set only
    /// after every script exists, because many fields point at scripts added later in the list.
    /// </summary>
    public static void Build()
    {
        // Cameras and the world.
        GameObject cameraObject = Go("Main Camera", null, typeof(Camera));
        // The main camera starts 25 units up and 10 units back from the origin.
        cameraObject.transform.position = new Vector3(0, 25, -10);
        cameraObject.GetComponent<Camera>().fieldOfView = 84.4f;
        // CameraPointer gets no components. Its only use is as CameraMovement's pointer.
        GameObject pointer = Go("CameraPointer", null);
        // The UI and particles cameras get only their Camera here. CameraFactory receives both
        // later, along with the main camera.
        Camera uiCamera = Go("UI Camera", null, typeof(Camera)).GetComponent<Camera>();
        Camera particlesCamera = Go("Particles Camera", null, typeof(Camera)).GetComponent<Camera>();

        // The canvas and its parts.
        Transform canvas = Ui("Canvas", null).transform;
        Transform top = Ui("TopBar", canvas).transform;
        // WievElements takes these labels later. Note that the "Gems" label fills its heroSouls
        // field.
        TextPic money = Label("Money", top);
        TextPic gems = Label("Gems", top);
        TextPic hitForce = Label("HitForce", top);
        TextPic autoForce = Label("AutoForce", top);
        Button settingsButton = Btn("SettingsButton", top, "Settings");
        Button achievementsButton = Btn("AchievementsButton", top, "Achievements");
        Button walkOrRun = Btn("WalkOrRunButton", top, "Walk / Run");
        Button freeRubies = Btn("FreeRubiesButton", top, "Free gems");
        // This button gets a null label, so Btn adds no child. Its Label child, with empty text,
        // is added on the next line instead.
        Button inAppButton = Btn("InAppShopButton", top);
        Label("Label", inAppButton.transform);
        // TouchArea sits directly on the canvas so that TouchAreaPath resolves. Its click goes to
        // UserInput.OnNewPointerDown.
        Button touchArea = Btn("TouchArea", canvas);

        Transform levels = Ui("Levels", canvas).transform;
        // By index, the three tiles are the previous, current and next level. Tiles 0 and 2 later
        // get zone navigation clicks and tile 1 gets none. Each tile's "Level" child becomes its
        // LevelInfoSlotWiew's text.
        GameObject[] tiles = new GameObject[3];
        string[] tileNames = { "Previous", "Current", "Next" };
        for (int i = 0; i < 3; i++)
        {
            tiles[i] = Ui(tileNames[i], levels, typeof(Image), typeof(Button));
            Label("Level", tiles[i].transform);
        }
        TextPic zoneInfo = Label("ZoneInfo", levels);
        TextPic monsterCount = Label("MonsterCount", levels);
        // BossTimer sits on the canvas, not inside Levels. It later gets a TimerTween and goes to
        // ZonesList as its timer text.
        TextPic bossTimer = Label("BossTimer", canvas);

        // MonsterHealth is a child of HealthHome. HealthHome is later given to MonstorHealthMover
        // as donwnParent, and MonsterHealth is the object that carries the mover.
        Transform healthHome = Ui("HealthHome", canvas).transform;
        GameObject health = Ui("MonsterHealth", healthHome);
        TextPic monsterName = Label("MonsterName", health.transform);
        TextPic monsterHp = Label("MonsterHP", health.transform);
        Slider healthBar = Ui("HealthBar", health.transform, typeof(Slider)).GetComponent<Slider>();

        Transform bottom = Ui("BottomButtons", canvas).transform;
        Button heroesButton = Btn("HeroesButton", bottom, "Heroes");
        Button magicButton = Btn("MagicButton", bottom, "Magic");
        Button gemsButton = Btn("GemsButton", bottom, "Gems");

        // Each of the three bottom panels gets a CanvasGroup, a Hide button and a scroll view. The
        // panel scripts added later receive these through their fields.
        GameObject heroesPanel = Ui("HeroesPanel", canvas, typeof(CanvasGroup));
        Button heroesHide = Btn("HideButton", heroesPanel.transform, "Hide");
        DynamicScrollView heroesScroll = Scroll(heroesPanel.transform);
        // The "x1" BuyScaller button belongs only to the heroes panel and goes to WiewHeros.
        Button buyScaller = Btn("BuyScaller", heroesPanel.transform, "x1");

        GameObject magicPanel = Ui("MagicPanel", canvas, typeof(CanvasGroup));
        Button magicHide = Btn("HideButton", magicPanel.transform, "Hide");
        DynamicScrollView magicScroll = Scroll(magicPanel.transform);

        GameObject gemsPanel = Ui("GemsPanel", canvas, typeof(CanvasGroup));
        Button gemsHide = Btn("HideButton", gemsPanel.transform, "Hide");
        DynamicScrollView gemsScroll = Scroll(gemsPanel.transform);
        // Order matters here. The slots are later given to WiewRuby by index, so DoubleDps must
        // stay first and UnlockAllMagic fifth.
        string[] shopSlots = { "DoubleDps", "AutoClicker", "DoubleDpc", "DoubleMoney", "UnlockAllMagic" };
        GameObject[] rubySlotObjects = new GameObject[shopSlots.Length];
        for (int i = 0; i < shopSlots.Length; i++)
        {
            rubySlotObjects[i] = Ui(shopSlots[i], gemsPanel.transform);
            Img("Image", rubySlotObjects[i].transform);
            Label("Title", rubySlotObjects[i].transform);
            Label("Description", rubySlotObjects[i].transform);
            // The empty-string label still creates BuyButton/Label, which becomes the slot's price
            // text.
            Btn("BuyButton", rubySlotObjects[i].transform, string.Empty);
        }
        // This gems-panel button goes to InAppWiew as freeRubiesInShopDown. The in-app panel has a
        // second FreeGemsButton of its own.
        Button freeRubiesInShopDown = Btn("FreeGemsButton", gemsPanel.transform, string.Empty);

        // Unlike the three bottom panels, this panel has no CanvasGroup. Like the achievements,
        // settings and in-app panels, it ends Build with its children hidden.
        GameObject skillsPanel = Ui("SkillsPanel", canvas);
        Button skillsClose = Btn("CloseButton", skillsPanel.transform, "Close");
        Image skillsHeroImage = Img("HeroImage", skillsPanel.transform);
        TextPic skillsHeroName = Label("HeroName", skillsPanel.transform);
        TextPic skillsHeroDamage = Label("HeroDamage", skillsPanel.transform);
        TextPic skillsHeroLevel = Label("HeroLevel", skillsPanel.transform);
        DynamicScrollView skillsScroll = Scroll(skillsPanel.transform);

        GameObject achievementsPanel = Ui("AchievementsPanel", canvas);
        Button achievementsClose = Btn("CloseButton", achievementsPanel.transform, "Close");
        DynamicScrollView achievementsScroll = Scroll(achievementsPanel.transform);

        // Language can be set in three ways. English and Russian each call their own SetLanguage,
        // the two manager buttons call LangugeManager.SetLanguage directly, and the dropdown has a
        // SetLanguageDropdown.
        GameObject settingsPanel = Ui("SettingsPanel", canvas, typeof(VerticalLayoutGroup));
        Button privacyButton = Btn("PrivacyPolicyButton", settingsPanel.transform, "Privacy policy");
        Button rateUsButton = Btn("RateUsButton", settingsPanel.transform, "Rate us");
        Button english = Btn("English", settingsPanel.transform, "English");
        Button russian = Btn("Russian", settingsPanel.transform, "Русский");
        Button managerEnglish = Btn("LanguageManagerEnglish", settingsPanel.transform, "English (manager)");
        Button managerRussian = Btn("LanguageManagerRussian", settingsPanel.transform, "Русский (manager)");
        GameObject languageDropdown = Ui("LanguageDropdown", settingsPanel.transform, typeof(Dropdown));
        Button settingsClose = Btn("CloseButton", settingsPanel.transform, "Close");

        GameObject inAppPanel = Ui("InAppPanel", canvas);
        TextPic gemsAmount = Label("GemsAmount", inAppPanel.transform);
        Button inAppHide = Btn("HideButton", inAppPanel.transform, "Close");
        Button freeRubiesInShopWindow = Btn("FreeGemsButton", inAppPanel.transform, "Free gems");
        // Each product id goes to the InAppSlotWiew at the same index, and the slot objects are
        // named Product0 through Product5 after that index.
        string[] productIds = { "200_rubies", "550_rubies", "1150_rubies", "2400_rubies", "6250_rubies", "14000_rubies" };
        GameObject[] inAppSlotObjects = new GameObject[productIds.Length];
        for (int i = 0; i < productIds.Length; i++)
        {
            inAppSlotObjects[i] = Ui("Product" + i, inAppPanel.transform);
            Label("Title", inAppSlotObjects[i].transform);
            Label("Description", inAppSlotObjects[i].transform);
            // This buy button has no label. The slot's price shows in the separate Price label
            // beside it.
            Btn("BuyButton", inAppSlotObjects[i].transform);
            Label("Price", inAppSlotObjects[i].transform);
        }

        GameObject popUps = Ui("PopUps", canvas);
        GameObject tutorials = Ui("Tutorials", canvas);
        // testHref is later added to this object, whose text holds anchor markup with the targets
        // "shop" and "heroes".
        GameObject linkText = Ui("LinkText", canvas, typeof(TextPic));
        linkText.GetComponent<TextPic>().text = "Open the <a href=shop>shop</a> or the <a href=heroes>heroes</a>";
        // DropOutManager receives this object's Collider2D as coinsTarget.
        GameObject coinsTarget = Ui("CoinsTarget", canvas, typeof(Collider2D));
        // Both item menus, each with a Scroll child, start inactive. PlayModeActivator later
        // receives them in its goMustBeActive list.
        GameObject gpcMenu = Ui("itemMenu_GPC", canvas);
        Ui("Scroll", gpcMenu.transform);
        GameObject gpsMenu = Ui("itemMenu_GPS", canvas);
        Ui("Scroll", gpsMenu.transform);
        gpcMenu.SetActive(false);
        gpsMenu.SetActive(false);

        // Legacy info rows: shown once the click weapon and the first hero exist (AfterFirstFrame).
        clickRowObject = Ui("ClickRow", canvas);
        // These rows use the built-in Text rather than TextPic, because the Click, ClickUpgrader
        // and Hero fields set further down take the Text components made here.
        Text clickInfo = Ui("Info", clickRowObject.transform, typeof(Text)).GetComponent<Text>();
        Text goldDisplay = Ui("Gold", clickRowObject.transform, typeof(Text)).GetComponent<Text>();
        Text gpc = Ui("GPC", clickRowObject.transform, typeof(Text)).GetComponent<Text>();
        Ui("Slider", clickRowObject.transform, typeof(Slider));
        Button clickRowBuy = Btn("BuyButton", clickRowObject.transform, "Buy");
        heroRowObject = Ui("HeroRow", canvas);
        Text heroInfo = Ui("Info", heroRowObject.transform, typeof(Text)).GetComponent<Text>();
        Ui("Slider", heroRowObject.transform, typeof(Slider));
        Button heroRowBuy = Btn("BuyButton", heroRowObject.transform, "Buy");
        // Both rows start inactive. AfterFirstFrame binds them to models and then activates them.
        clickRowObject.SetActive(false);
        heroRowObject.SetActive(false);

        // Managers is a root object that holds the scripts with no UI of their own, each on its
        // own named child.
        Transform managers = Go("Managers", null).transform;

        // Prefabs and templates (assets).
        GameObject heroSlot = Prefab("HeroSlot", typeof(ScrollItem));
        // These children of the hero slot template become HeroSlotWiev fields later. The price and
        // damage labels sit inside the level-up button, not beside it.
        TextPic heroSlotName = Label("Name", heroSlot.transform);
        TextPic heroSlotLvl = Label("Lvl", heroSlot.transform);
        TextPic heroSlotPower = Label("Power", heroSlot.transform);
        Button heroSlotImage = Btn("HeroImage", heroSlot.transform);
        Button heroSlotLvlUp = Btn("LvlUpButton", heroSlot.transform);
        TextPic heroSlotPrice = Label("Price", heroSlotLvlUp.transform);
        TextPic heroSlotDamage = Label("Damage", heroSlotLvlUp.transform);
        GameObject heroSlotSkills = Ui("Skills", heroSlot.transform);
        // The single Skill toggle is the only entry in the template's skillImages list. It gets
        // skill_on and skill_off sprites.
        GameObject heroSlotToggle = Ui("Skill", heroSlotSkills.transform, typeof(Image), typeof(ToggleOfHeathyMan));
        Button heroSlotSkillButton = Btn("SkillsButton", heroSlot.transform, "Skills");

        GameObject magicSlot = Prefab("MagicSlot");
        Image magicSlotIcon = Img("Icon", magicSlot.transform);
        Image magicSlotLock = Img("Lock", magicSlot.transform);
        TextPic magicSlotTitle = Label("Title", magicSlot.transform);
        TextPic magicSlotDescription = Label("Description", magicSlot.transform);
        TextPic magicSlotTimer = Label("Timer", magicSlot.transform);
        Button magicSlotRun = Btn("RunButton", magicSlot.transform, "Use");

        GameObject skillSlot = Prefab("SkillSlot");
        Image skillSlotImage = Img("Image", skillSlot.transform);
        TextPic skillSlotName = Label("Name", skillSlot.transform);
        TextPic skillSlotDescription = Label("Description", skillSlot.transform);
        TextPic skillSlotDamage = Label("DamageAfter", skillSlot.transform);
        Image skillSlotCoin = Img("Coin", skillSlot.transform);
        Button skillSlotBuy = Btn("BuyButton", skillSlot.transform);
        TextPic skillSlotPrice = Label("Price", skillSlotBuy.transform);

        GameObject achievementSlot = Prefab("AchievementSlot");
        TextPic achievementTitle = Label("Title", achievementSlot.transform);
        TextPic achievementDescription = Label("Description", achievementSlot.transform);
        TextPic achievementAmount = Label("Progress", achievementSlot.transform);
        Image achievementImage = Img("Image", achievementSlot.transform);
        Slider achievementBar = Ui("ProgressBar", achievementSlot.transform, typeof(Slider)).GetComponent<Slider>();
        Button achievementClaim = Btn("ClaimButton", achievementSlot.transform);
        TextPic achievementReward = Label("Reward", achievementClaim.transform);
        // The claim button starts inactive in the achievement template.
        achievementClaim.gameObject.SetActive(false);

        // PopUpAlert is passed where FillPopUp takes a PopUp, so all three templates get the same
        // fields. Only PopUp keeps its close, left and right buttons active.
        GameObject popUp = Prefab("PopUp", typeof(Image), typeof(PopUp));
        FillPopUp(popUp.GetComponent<PopUp>(), true);
        GameObject alert = Prefab("Alert", typeof(Image), typeof(CanvasGroup), typeof(PopUpAlert));
        FillPopUp(alert.GetComponent<PopUpAlert>(), false);
        GameObject notification = Prefab("Notification", typeof(Image), typeof(CanvasGroup), typeof(PopUpAlert));
        FillPopUp(notification.GetComponent<PopUpAlert>(), false);

        GameObject arrow = Prefab("Arrow", typeof(Image));
        Label("Label", arrow.transform, "tutorial arrow");
        // This asset's MagicController later goes to MagicList as its controller.
        GameObject magicController = EngineLoop.Asset("MagicController", typeof(MagicController));

        List<Monstor> monsters = new List<Monstor>();
        // The skins table and the ids array match by index. Monster0 is the slime with three
        // skins, Monster1 the hamster with two, and Monster2 the rabbit with two. The loop runs
        // over ids, so skins needs at least as many rows as ids has entries.
        string[][] skins = { new[] { "Green Slime", "Blue Slime", "Pink Slime" }, new[] { "Brown Hamster", "Grey Hamster" }, new[] { "White Rabbit", "Black Rabbit" } };
        Monstor.ModelId[] ids = { Monstor.ModelId.model_name_slime, Monstor.ModelId.model_name_hamster_slime, Monstor.ModelId.model_name_rabbit_slime };
        for (int i = 0; i < ids.Length; i++)
        {
            GameObject monster = EngineLoop.Asset("Monster" + i, typeof(Animator), typeof(Monstor));
            GameObject body = Go("Body", monster.transform, typeof(SkinnedMeshRenderer));
            Monstor m = monster.GetComponent<Monstor>();
            m.modelId = ids[i];
            m.meshRend = body.GetComponent<SkinnedMeshRenderer>();
            // Only the third monster, at index 2, gets defaultModel false.
            m.defaultModel = i != 2;
            // Each skin name becomes a named Texture. The cast makes ConvertAll return a Texture
            // array.
            m.skins = Array.ConvertAll(skins[i], s => (Texture)Named<Texture>(s));
            monsters.Add(m);
        }

        GameObject damageText = EngineLoop.Asset("DamageText", typeof(TextMesh), typeof(DemageText));
        GameObject moneyText = EngineLoop.Asset("MoneyText", typeof(TextMesh), typeof(DemageText));
        // For both popup texts, the PopUpText's text field points at the TextPic on the same
        // object.
        GameObject coinText = Prefab("CoinText", typeof(TextPic), typeof(PopUpText));
        coinText.GetComponent<PopUpText>().text = coinText.GetComponent<TextPic>();
        GameObject hitNumberText = Prefab("HitText", typeof(TextPic), typeof(PopUpText));
        hitNumberText.GetComponent<PopUpText>().text = hitNumberText.GetComponent<TextPic>();
        // Hit effects last 1 second and do not rotate. Death effects last 2 seconds and get
        // CFX2_AutoRotate. The first hit effect also becomes DropOutManager's single hitEffect.
        List<GameObject> hitEffects = new List<GameObject> { Effect("HitSparks", 1f, false), Effect("HitDust", 1f, false) };
        List<GameObject> deathEffects = new List<GameObject> { Effect("DeathPoof", 2f, true), Effect("DeathStars", 2f, true) };
        GameObject coinSphere = Effect("CoinSphere", 3f, false);
        // The coin sphere gets a Rigidbody2D on top of the components that Effect gives it.
        coinSphere.AddComponent<Rigidbody2D>();
        GameObject coin = EngineLoop.Asset("Coin", typeof(Rigidbody2D), typeof(Coin));
        GameObject gemParticles = EngineLoop.Asset("GemParticles", typeof(ParticleSystem));

        // The scripts, made in the order their Awake must run (the script execution order).
        WievElements elements = canvas.gameObject.AddComponent<WievElements>();
        // Here, health is the MonsterHealth object, not HealthHome.
        MonstorHealthMover healthMover = health.AddComponent<MonstorHealthMover>();
        PanelShower panelShower = canvas.gameObject.AddComponent<PanelShower>();
        WiewHeros wiewHeros = heroesPanel.AddComponent<WiewHeros>();
        WiewMagic wiewMagic = magicPanel.AddComponent<WiewMagic>();
        WiewRuby wiewRuby = gemsPanel.AddComponent<WiewRuby>();
        PopUpManager popUpManager = popUps.AddComponent<PopUpManager>();
        ImageFactory imageFactory = Go("ImageFactory", managers).AddComponent<ImageFactory>();
        HeroImageFactory heroImageFactory = Go("HeroImageFactory", managers).AddComponent<HeroImageFactory>();
        AchivemetsIcons achievementIcons = Go("AchivemetsIcons", managers).AddComponent<AchivemetsIcons>();
        GameObject soundObject = Go("SoundManger", managers, typeof(AudioSource));
        SoundManger sound = soundObject.AddComponent<SoundManger>();
        Go("ClickController", managers).AddComponent<ClickController>();
        Go("AchivementController", managers).AddComponent<AchivementController>();
        MagicList magicList = Go("MagicList", managers).AddComponent<MagicList>();
        Go("WiewUser", managers).AddComponent<WiewUser>();
        ZonesList zonesList = Go("ZonesList", managers).AddComponent<ZonesList>();
        WiewLevels wiewLevels = levels.gameObject.AddComponent<WiewLevels>();
        LevelInfoSlotWiew[] levelTiles = new LevelInfoSlotWiew[3];
        // Each tile's script goes on the tile object itself, so levelTiles keeps the previous,
        // current, next order of tiles.
        for (int i = 0; i < 3; i++) levelTiles[i] = tiles[i].AddComponent<LevelInfoSlotWiew>();
        CameraMovement cameraMovement = cameraObject.AddComponent<CameraMovement>();
        CameraFactory cameraFactory = Go("CameraFactory", managers).AddComponent<CameraFactory>();
        UserInput userInput = Go("UserInput", managers).AddComponent<UserInput>();
        Go("MonsterController", managers).AddComponent<MonsterController>();
        Go("HeroManagerController", managers).AddComponent<HeroManagerController>();
        Go("Main", managers).AddComponent<Main>();
        DataPrefs dataPrefs = Go("DataPrefs", managers).AddComponent<DataPrefs>();
        DropOutManager dropOut = Go("DropOutManager", managers).AddComponent<DropOutManager>();
        SkilWiev skilWiev = skillsPanel.AddComponent<SkilWiev>();
        AchivementsWiev achivementsWiev = achievementsPanel.AddComponent<AchivementsWiev>();
        InAppWiew inAppWiew = inAppPanel.AddComponent<InAppWiew>();
        InAppSlotWiew[] inAppSlots = new InAppSlotWiew[productIds.Length];
        for (int i = 0; i < productIds.Length; i++) inAppSlots[i] = inAppSlotObjects[i].AddComponent<InAppSlotWiew>();
        RubySlotWiew[] rubySlots = new RubySlotWiew[shopSlots.Length];
        for (int i = 0; i < shopSlots.Length; i++) rubySlots[i] = rubySlotObjects[i].AddComponent<RubySlotWiew>();
        Go("Purchaser", managers).AddComponent<Purchaser>();
        UnityAds ads = Go("UnityAds", managers).AddComponent<UnityAds>();
        UsageManager usage = Go("UsageManager", managers).AddComponent<UsageManager>();
        Go("FirstImp", managers).AddComponent<FirstImp>();
        SettingsWiev settings = settingsPanel.AddComponent<SettingsWiev>();
        // The Accordion shares the settings panel with SettingsWiev and the VerticalLayoutGroup
        // given at creation.
        settingsPanel.AddComponent<UnityEngine.UI.Extensions.Accordion>();
        SetLanguage setEnglish = english.gameObject.AddComponent<SetLanguage>();
        SetLanguage setRussian = russian.gameObject.AddComponent<SetLanguage>();
        languageDropdown.AddComponent<SetLanguageDropdown>();
        LangugeManager languageManager = Go("LangugeManager", managers).AddComponent<LangugeManager>();
        Tutorial tutorialLvlUp = Go("TutorialHeroLvlUp", tutorials.transform).AddComponent<Tutorial>();
        Tutorial tutorialUpgrade = Go("TutorialHeroUpgrade", tutorials.transform).AddComponent<Tutorial>();
        linkText.AddComponent<testHref>();
        bossTimer.gameObject.AddComponent<TimerTween>();
        // The Walk / Run button's toggle is the one ZonesList reads for auto progress.
        ToggleOfHeathyMan autoProgress = walkOrRun.gameObject.AddComponent<ToggleOfHeathyMan>();
        PlayModeActivator playMode = Go("PlayModeActivator", managers).AddComponent<PlayModeActivator>();
        Go("CheckCollider", managers).AddComponent<CheckCollider>();
        // These components share one Misc object under Managers, and none of their fields are set
        // here.
        GameObject inert = Go("Misc", managers);
        inert.AddComponent<HeroManager>();
        inert.AddComponent<MagicFasad>();
        inert.AddComponent<MagicPhihanul>();
        inert.AddComponent<ModelCustomTime>();
        inert.AddComponent<ModelLevel>();
        inert.AddComponent<MonsterTimer>();
        inert.AddComponent<Optimizator>();
        inert.AddComponent<RubyShopController>();
        // The legacy rows carry their own scripts, and only the click row has a Click.
        Click click = clickRowObject.AddComponent<Click>();
        clickRow = clickRowObject.AddComponent<ClickUpgrader>();
        clickRowController = clickRowObject.AddComponent<ClickUpgraderController>();
        heroRow = heroRowObject.AddComponent<Hero>();
        heroRowController = heroRowObject.AddComponent<HeroController>();

        // Fields, as the scene sets them.
        elements.money = money;
        elements.hitForce = hitForce;
        elements.autoForce = autoForce;
        elements.heroSouls = gems;
        elements.settings = settingsButton;
        elements.achivements = achievementsButton;
        elements.walkOrRun = walkOrRun;
        elements.freeRubies = freeRubies;
        // This field takes the WiewLevels script, not the Levels transform.
        elements.levels = wiewLevels;
        elements.monstorNameAndLevel = monsterName;
        elements.monstorHP = monsterHp;
        elements.monstorHPSlider = healthBar;
        elements.panelMontorDesc = health.transform;
        elements.heros = wiewHeros;
        elements.magic = wiewMagic;
        elements.ruby = wiewRuby;
        elements.skils = skilWiev;
        elements.heroesShowButton = heroesButton;
        elements.magicShowButton = magicButton;
        elements.rubyShowButton = gemsButton;

        healthMover.donwnParent = healthHome;

        wiewHeros.hideButton = heroesHide;
        wiewHeros.dynamicScroll = heroesScroll;
        wiewHeros.notificationKey = "r/text_your_army";
        wiewHeros.buyScaller = buyScaller;
        // The slot view is added to the hero template only at this point, so the slot reference
        // and its fields are set together. The magic, skill and achievement templates follow the
        // same pattern.
        wiewHeros.slot = heroSlot.AddComponent<HeroSlotWiev>();
        HeroSlotWiev heroSlotWiev = wiewHeros.slot;
        heroSlotWiev.name = heroSlotName;
        heroSlotWiev.lvl = heroSlotLvl;
        heroSlotWiev.power = heroSlotPower;
        heroSlotWiev.heroImage = heroSlotImage.GetComponent<Image>();
        heroSlotWiev.lvlUpButton = heroSlotLvlUp;
        heroSlotWiev.demageTextOnButton = heroSlotDamage;
        heroSlotWiev.priceTexftOnButton = heroSlotPrice;
        heroSlotWiev.panelSkil = heroSlotSkills;
        heroSlotWiev.skilButton = heroSlotSkillButton;
        // Both fields receive the same Skills button.
        heroSlotWiev.skillButton = heroSlotSkillButton;
        heroSlotWiev.skillImages = new List<ToggleOfHeathyMan> { heroSlotToggle.GetComponent<ToggleOfHeathyMan>() };
        heroSlotToggle.GetComponent<ToggleOfHeathyMan>().on = Named<Sprite>("skill_on");
        heroSlotToggle.GetComponent<ToggleOfHeathyMan>().off = Named<Sprite>("skill_off");
        heroSlot.GetComponent<ScrollItem>().dynamicScrollView = heroesScroll;

        wiewMagic.hideButton = magicHide;
        wiewMagic.dynamicScroll = magicScroll;
        wiewMagic.notificationKey = "r/text_your_magic";
        WiewMagicSlot magicSlotWiev = magicSlot.AddComponent<WiewMagicSlot>();
        wiewMagic.slot = magicSlotWiev;
        magicSlotWiev.icon = magicSlotIcon;
        magicSlotWiev.lockIcon = magicSlotLock;
        magicSlotWiev.title = magicSlotTitle;
        magicSlotWiev.description = magicSlotDescription;
        magicSlotWiev.timer = magicSlotTimer;
        magicSlotWiev.runButton = magicSlotRun;

        wiewRuby.hideButton = gemsHide;
        wiewRuby.dynamicScroll = gemsScroll;
        wiewRuby.notificationKey = "r/text_ruby_shop";
        // Each ruby slot finds its parts by child name. The names created in the shop slot loop
        // above must therefore match: Image, Title, Description, BuyButton and BuyButton/Label.
        for (int i = 0; i < rubySlots.Length; i++)
        {
            Transform t = rubySlotObjects[i].transform;
            rubySlots[i].rubySlotImage = t.Find("Image").GetComponent<Image>();
            rubySlots[i].title = t.Find("Title").GetComponent<TextPic>();
            rubySlots[i].description = t.Find("Description").GetComponent<TextPic>();
            rubySlots[i].buyButton = t.Find("BuyButton").GetComponent<Button>();
            rubySlots[i].priceText = t.Find("BuyButton/Label").GetComponent<TextPic>();
        }
        // The order of shopSlots decides which slot each WiewRuby field receives.
        wiewRuby.doubleDps = rubySlots[0];
        wiewRuby.autoClicker = rubySlots[1];
        wiewRuby.doubleDpc = rubySlots[2];
        wiewRuby.doubleMoney = rubySlots[3];
        wiewRuby.unlockAllMagic = rubySlots[4];

        popUpManager.popUpPrfeab = popUp;
        popUpManager.alertPrfeab = alert;
        popUpManager.notification = notification;

        // imageFactory.heroIds must already be set when this runs. Hero sprites and hero portraits
        // each get one entry per id, so three ids give hero_0 to hero_2 and hero_portrait_0 to
        // hero_portrait_2. The skill list has a fixed 23 entries.
        imageFactory.sprites = Sprites("rubies_off", 1);
        imageFactory.guys = Sprites("hero", imageFactory.heroIds.Length);
        imageFactory.notGuys = Sprites("skill", 23);
        heroImageFactory.ids = new List<string>(imageFactory.heroIds);
        heroImageFactory.images = Sprites("hero_portrait", imageFactory.heroIds.Length);
        // The magic and achievement sprite counts follow the enum sizes, one sprite per MagicType
        // or AchievementType value.
        heroImageFactory.magic = Sprites("magic", Enum.GetValues(typeof(MagicType)).Length);
        heroImageFactory.defaultSprites = Sprites("default", 1);
        achievementIcons.icons = Sprites("achievement", Enum.GetValues(typeof(AchievementType)).Length);
        // One yellow colour is appended per achievement type to the component's existing colors
        // list, so the list must exist before this line runs.
        foreach (AchievementType t in Enum.GetValues(typeof(AchievementType))) achievementIcons.colors.Add(Color.yellow);

        // The sound manager plays through the AudioSource on its own object.
        sound.audioSource = soundObject.GetComponent<AudioSource>();
        sound.achivementComplite = Named<AudioClip>("achievement_complete");
        sound.boses = Named<AudioClip>("boss_time_out");
        sound.buyOrUpgrade = Named<AudioClip>("buy");
        sound.die = Named<AudioClip>("monster_die");
        sound.grabReward = Named<AudioClip>("grab_reward");
        sound.hit = Named<AudioClip>("hit");
        sound.punch = Named<AudioClip>("punch");

        magicList.controller = magicController.GetComponent<MagicController>();

        // ZonesList takes the Walk / Run toggle. The toggle's on and off sprites are "run" and
        // "walk".
        zonesList.autoProgressToogle = autoProgress;
        zonesList.timerText = bossTimer;
        zonesList.testList = monsters;
        // The first and second monsters are the first two entries of the same list given as
        // testList.
        zonesList.firstMonstor = monsters[0];
        zonesList.secendMonstor = monsters[1];
        autoProgress.on = Named<Sprite>("run");
        autoProgress.off = Named<Sprite>("walk");

        // priv, current and next map to tiles 0, 1 and 2.
        wiewLevels.priv = levelTiles[0];
        wiewLevels.current = levelTiles[1];
        wiewLevels.next = levelTiles[2];
        for (int i = 0; i < 3; i++)
        {
            levelTiles[i].backgroundImage = tiles[i].GetComponent<Image>();
            levelTiles[i].lvlText = tiles[i].transform.Find("Level").GetComponent<TextPic>();
        }
        wiewLevels.zoneInfo = zoneInfo;
        wiewLevels.monstorCountInfo = monsterCount;

        cameraMovement.pointer = pointer;
        cameraFactory.main = cameraObject.GetComponent<Camera>();
        cameraFactory.ui = uiCamera;
        cameraFactory.overlayParticles = particlesCamera;

        // The Coin asset serves as both coinPrefub and coinBox.
        dropOut.coinPrefub = coin;
        dropOut.coinsTarget = coinsTarget.GetComponent<Collider2D>();
        dropOut.coinTextPrefab = coinText.GetComponent<PopUpText>();
        dropOut.demageTextPrefab = hitNumberText.GetComponent<PopUpText>();
        dropOut.hitEffect = hitEffects[0];
        dropOut.hitEffects = hitEffects;
        dropOut.deathEffects = deathEffects;
        // hitText3 is the TextPic of the HitText template, while hitText4 is the transform of the
        // DamageText asset.
        dropOut.hitText3 = hitNumberText.GetComponent<TextPic>();
        dropOut.hitText4 = damageText.transform;
        dropOut.dmgText = damageText.GetComponent<DemageText>();
        dropOut.moneyText = moneyText.GetComponent<DemageText>();
        // The instantiation point is the manager's own transform.
        dropOut.instatiationPoint = dropOut.transform;
        dropOut.coinBox = coin;
        dropOut.coinSphere = coinSphere;
        dropOut.particles = gemParticles.GetComponent<ParticleSystem>();

        skilWiev.dynamicScroll = skillsScroll;
        skilWiev.closeButton = skillsClose;
        skilWiev.heroSkilHeroImage = skillsHeroImage;
        skilWiev.heroSkillHeroNameText = skillsHeroName;
        skilWiev.heroSkillHeroCurrentDemageText = skillsHeroDamage;
        skilWiev.heroSkillHeroCurrentLvlTxt = skillsHeroLevel;
        SkilSlotWiev skillSlotWiev = skillSlot.AddComponent<SkilSlotWiev>();
        skilWiev.examleSlot = skillSlotWiev;
        skillSlotWiev.skilImage = skillSlotImage;
        skillSlotWiev.lvlUpButton = skillSlotBuy;
        skillSlotWiev.demageAfterLvlUpText = skillSlotDamage;
        skillSlotWiev.coinImage = skillSlotCoin;
        skillSlotWiev.price = skillSlotPrice;
        skillSlotWiev.name = skillSlotName;
        skillSlotWiev.description = skillSlotDescription;

        achivementsWiev.dynamicScroll = achievementsScroll;
        achivementsWiev.closeButton = achievementsClose;
        AchivementSlot achievementSlotWiev = achievementSlot.AddComponent<AchivementSlot>();
        achivementsWiev.exampleSlot = achievementSlotWiev;
        achievementSlotWiev.title = achievementTitle;
        achievementSlotWiev.description = achievementDescription;
        achievementSlotWiev.currentAndRequestedAmount = achievementAmount;
        achievementSlotWiev.rewardTextOnButton = achievementReward;
        achievementSlotWiev.acivementImage = achievementImage;
        achievementSlotWiev.claimRevard = achievementClaim;
        achievementSlotWiev.progressBar = achievementBar;

        // The list keeps the array order, so slot i here matches productIds[i].
        inAppWiew.slots = new List<InAppSlotWiew>(inAppSlots);
        inAppWiew.jemsAmount = gemsAmount;
        // This is the top-bar free-gems button, which WievElements also holds.
        inAppWiew.freeRubies = freeRubies;
        inAppWiew.freeRubiesInShopDown = freeRubiesInShopDown;
        inAppWiew.freeRubiesInShopWindow = freeRubiesInShopWindow;
        inAppWiew.showRubiesShop = inAppButton;
        inAppWiew.hideRubiesShop = inAppHide;
        // This uses the same by-name lookup as the ruby slots, except that Price is a sibling of
        // BuyButton here.
        for (int i = 0; i < productIds.Length; i++)
        {
            Transform t = inAppSlotObjects[i].transform;
            inAppSlots[i].unityIAPId = productIds[i];
            inAppSlots[i].title = t.Find("Title").GetComponent<TextPic>();
            inAppSlots[i].desc = t.Find("Description").GetComponent<TextPic>();
            inAppSlots[i].buyButton = t.Find("BuyButton").GetComponent<Button>();
            inAppSlots[i].price = t.Find("Price").GetComponent<TextPic>();
        }

        // These fields are non-public, so SetField writes them through reflection.
        SetField(ads, "androidGameId", "1000001");
        SetField(ads, "iosGameId", "1000002");
        // The usage URL comes from the USAGE_URL environment variable. When it is unset or empty,
        // the component keeps its own url value.
        string usageUrl = Environment.GetEnvironmentVariable("USAGE_URL");
        if (!string.IsNullOrEmpty(usageUrl)) usage.url = usageUrl;

        dataPrefs.estring = "1.13E+04";
        // The manager buttons below pass the same language names, "English" and "Russian".
        setEnglish._Language = "English";
        setRussian._Language = "Russian";

        // Both tutorials share the single Arrow template.
        tutorialLvlUp.type = Tutorial.TutorialType.TutorialHeroLvlUp;
        tutorialLvlUp.arrow = arrow;
        tutorialUpgrade.type = Tutorial.TutorialType.TutorialHeroUpgrade;
        tutorialUpgrade.arrow = arrow;

        playMode.goMustBeActive = new List<GameObject> { gpcMenu, gpsMenu };

        // The legacy rows get their Text components here, but their models only arrive in
        // AfterFirstFrame.
        click.goldDisplay = goldDisplay;
        click.GPC = gpc;
        clickRow.itemInfo = clickInfo;
        heroRow.itemInfo = heroInfo;
        // The hero row uses white as its standard colour and yellow when affordable.
        heroRow.standard = Color.white;
        heroRow.affordable = Color.yellow;

        // The scene's own button wiring.
        achievementsButton.onClick.AddPersistentListener(achivementsWiev.ShowAchivementWiew);
        // Wrapping Show in a lambda lets one method serve both opening (true) and closing (false).
        settingsButton.onClick.AddPersistentListener(() => settings.Show(true));
        settingsClose.onClick.AddPersistentListener(() => settings.Show(false));
        privacyButton.onClick.AddPersistentListener(settings.OpenPrivacyPolicy);
        rateUsButton.onClick.AddPersistentListener(settings.OnRateUs);
        english.onClick.AddPersistentListener(setEnglish.ApplyLanguage);
        russian.onClick.AddPersistentListener(setRussian.ApplyLanguage);
        managerEnglish.onClick.AddPersistentListener(() => languageManager.SetLanguage("English"));
        managerRussian.onClick.AddPersistentListener(() => languageManager.SetLanguage("Russian"));
        // Clicks on the full-canvas touch area go to UserInput.
        touchArea.onClick.AddPersistentListener(userInput.OnNewPointerDown);
        // The previous tile loads the previous zone, and the next tile switches to the next zone
        // if possible.
        tiles[0].GetComponent<Button>().onClick.AddPersistentListener(zonesList.LoadPriveousZone);
        tiles[2].GetComponent<Button>().onClick.AddPersistentListener(zonesList.SwitchToTheNextZoneIfPossible);
        // Walk / Run has two listeners, added in this order so that the toggle switches before
        // ZonesList updates from it.
        walkOrRun.onClick.AddPersistentListener(autoProgress.Switch);
        walkOrRun.onClick.AddPersistentListener(zonesList.UpdateAutoProgressFromToggle);
        inAppButton.onClick.AddPersistentListener(inAppWiew.ShowInAppPanel);
        freeRubiesInShopWindow.onClick.AddPersistentListener(inAppWiew.ShowRevardedAds);
        // The legacy buy buttons call their row controllers, which only have models after
        // AfterFirstFrame.
        clickRowBuy.onClick.AddPersistentListener(clickRowController.PurchasedUpdate);
        heroRowBuy.onClick.AddPersistentListener(heroRowController.PurchaseItem);

        // Panels that start closed.
        Hide(skillsPanel);
        Hide(achievementsPanel);
        Hide(settingsPanel);
        Hide(inAppPanel);
    }

    /// <summary>
    /// Fills a popup's close button, message, image and two buttons, each button with its own
    /// Label. When buttons is false, all three buttons start inactive, which is how the alert and
    /// notification templates are built.
    /// </summary>
    static void FillPopUp(PopUp popUp, bool buttons)
    {
        Transform t = popUp.transform;
        popUp.closeButton = Btn("CloseButton", t, "X");
        popUp.message = Label("Message", t);
        popUp.imageInPopUp = Img("Image", t);
        // The buttons sit in a row of their own, so ShowPopUp leaves a hidden one hidden.
        Transform row = Ui("Buttons", t).transform;
        popUp.leftButton = Btn("LeftButton", row);
        popUp.leftButtonText = Label("Label", popUp.leftButton.transform);
        popUp.rightButton = Btn("RightButton", row);
        popUp.rightButtonText = Label("Label", popUp.rightButton.transform);
        if (!buttons)
        {
            // Only the buttons are deactivated. The message and image stay active.
            popUp.closeButton.gameObject.SetActive(false);
            popUp.leftButton.gameObject.SetActive(false);
            popUp.rightButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Creates a particle effect asset whose DestroyScript destroys the object after lifetime
    /// seconds. When rotates is true, the effect also gets CFX2_AutoRotate.
    /// </summary>
    static GameObject Effect(string name, float lifetime, bool rotates)
    {
        GameObject effect = EngineLoop.Asset(name, typeof(ParticleSystem), typeof(CFX_ShurikenThreadFix), typeof(DestroyScript));
        if (rotates) effect.AddComponent<CFX2_AutoRotate>();
        DestroyScript destroy = effect.GetComponent<DestroyScript>();
        destroy.destroyGameObject = true;
        destroy.sec = lifetime;
        return effect;
    }

    /// <summary>
    /// Looks up a non-public instance field by name. A wrong name makes GetField return null, and
    /// the SetValue call then throws.
    /// </summary>
    static void SetField(object target, string field, object value)
    {
        target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(target, value);
    }

    /// <summary>The legacy rows are bound to the click weapon and the first hero once those exist, then shown.</summary>
    public static void AfterFirstFrame()
    {
        // User.instance must hold at least one click and one hero by this point. Index 0 of each
        // goes to both the row and its controller, and the rows are shown only after that binding.
        clickRow.clickUpgraderModel = User.instance.clicks[0];
        clickRowController.clickUpgradeModel = User.instance.clicks[0];
        heroRow.heroModel = User.instance.heroes[0];
        heroRowController.heroModel = User.instance.heroes[0];
        clickRowObject.SetActive(true);
        heroRowObject.SetActive(true);
    }
}
