// The scene that the game's Unity scene would hold, built in code: the root objects the scripts find
// by name, the managers, the references between the game's components, a blank placeholder for every
// other UI reference (named after its field), the prefabs, the walls and the camera. It also knows
// which Button calls which method, so a press goes through the button as a finger on it would.
// Program.cs and the tests build the scene through Build() and use Press / Texts / Show.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    public static Menu Menu;
    public static Play Play;
    public static ObjPool ObjPool;
    public static UpGrade UpGrade;

    // Where each scene object sits: "name parent" (names mostly the game's field names). In a name
    // * stands for any text, and the longest match wins; {i} is the array index of the element placed;
    // - is the scene root; anything not listed goes on Canvas. Top is drawn over the title intro.
    const string Layout = @"
        Canvas -  Top Canvas  popUp Top  frontAds Top  Intro Canvas  introPage Intro  titleImg Intro
        spinnerAni Intro  warningMsg Intro  StartButton Intro
        HUD Canvas  coin_Text_NowNum HUD  diamond_Text_NowNum HUD  spinner_Text_NowNum HUD  CashShop_Button HUD
        CashShop_Button2 HUD  Factory_Button HUD  tabModeAutoCoinText HUD  newNotice HUD  ui_Up_* Up  Up Canvas
        ui_Middle_* Middle  Middle Canvas  ui_Down_* Down  Down Canvas  tuto* Tutorial  Tutorial Canvas
        text_Middle_AutoBattleBtn ui_Middle_AutoBattle  text_Middle_FidgeBtn ui_Middle_CoinJob
        text_Middle_BattleBtn ui_Middle_Battle  text_Middle_MagnetBtn ui_Middle_Magnet
        text_Middle_AutoMakeBtn ui_Middle_AutoMake  text_Middle_DiamondBonusBtn ui_Middle_DiamondBox
        text_Middle_CombineJump ui_Middle_FastGlow  noticeImage_DiamondBox ui_Middle_DiamondBox
        autoBattle_GetBar ui_Middle_AutoBattle  magnet_GetBar ui_Middle_Magnet/UI  autoMake_GetBar ui_Middle_AutoMake/UI
        diamondBox_GetBar ui_Middle_DiamondBox/UI  text_Down_SpinnerUpBtn ui_Down_SpinnerUpgrade
        text_Down_BattleUpBtn ui_Down_BattleUpgrade  text_Down_FactoryBtn ui_Down_Item  text_Down_TreasureBtn ui_Down_SpinnerBuy
        spinner_GetBtn ui_InGame_Combine  spinner_GetBar spinner_GetBtn  spinner_Text_ChargeNum spinner_GetBtn
        text_Fidge_* ui_InGame_CoinJob  startBtn ui_InGame_CoinJob  Fidge_Back ui_InGame_CoinJob  finger ui_InGame_CoinJob
        level* ui_InGame_CoinJob  levelBonusText PopUp_CoinJob  timeMeter ui_InGame_CoinJob  speedMeter ui_InGame_CoinJob
        scoreMeter ui_InGame_CoinJob  highScoreMeter ui_InGame_CoinJob  rotateMeter ui_InGame_CoinJob
        stage_* ui_InGame_Battle  text_Battle_* ui_InGame_Battle  battleEnemyFace ui_InGame_Battle
        controlWaitSpain ui_InGame_Battle  ui_Back_BattleIn ui_InGame_Battle  text_Battle_StageSelect ui_InGame_Battle_Select
        ui_Back_BattleSelect ui_InGame_Battle_Select  StageContent ui_InGame_Battle_Select
        mode_* ui_InGame_ModeSelect_GameMode  mode_Button[1] ui_InGame_ModeSelect_Tab  mode_GameNameText[1] ui_InGame_ModeSelect_Tab
        mode_TimeText[1] ui_InGame_ModeSelect_Tab  text_PlusMode_Index ui_InGame_ModeSelect_GameMode
        plusModeTimeText ui_InGame_PlusMode  text_plusModeNewBtn ui_InGame_PlusMode  PlusMode* ui_InGame_PlusMode
        tabMode* ui_InGame_TabMode  TabModePause ui_InGame_TabMode  eventStart ui_InGame_TabMode  text_TabMode_Index ui_InGame_TabMode
        tabMode_TreasureImage ui_InGame_ModeSelect_Tab  text_TabMode_* ui_InGame_ModeSelect_Tab
        text_Factory_* ui_Item_List  assistant_* ui_Item_List  UpGrade.* ui_Item_List
        text_BattleUp_* ui_BattleUpgrade_List  battleUp_* ui_BattleUpgrade_List  UpGrade.BattleUp_* ui_BattleUpgrade_List
        text_SpinnerUp_Guide ui_SpinnerUpgrade_List  spinnerUpgradeContent ui_SpinnerUpgrade_List
        ui_Back_SpinnerUpdate ui_SpinnerUpgrade_List  upGradeBox spinnerUpgradeContent  spinnerUp_* upGradeBox[{i}]
        text_Treasure_* ui_Spinner_List  relicContent ui_Spinner_List  relics relicContent  RelicsUp_* relicContent
        RandomBox ui_Spinner_List  relicEffect RandomBox
        text_CashShop_* ui_Cash_List  shop_OneBuy ui_Cash_List  UpGrade.CashShop_* ui_Cash_List
        text_Book_* ui_Book_List  ui_Book_* ui_Book_List  ui_Book_List Canvas  bookSpinner ui_Book_SpinnerList  bookEnemy ui_Book_EnemyList
        text_Achievement_* ui_Achievements_List  Achievements_* ui_Achievements_List
        text_Google_* ui_Google_List  Menu.OptionBox* ui_Option_List  text_Option_* ui_Option_List  sound_* ui_Option_List
        text_Option_LanguageIndex ui_LanguagePopUp  Menu.LanguageSelect* ui_LanguagePopUp  text_End_* ui_EndPopUp
        Menu.Quite* ui_EndPopUp  text_Pause_* ui_Pause  Menu.Resume ui_Pause  PauseMain ui_Pause  text_Review_* ui_ReviewPopUp
        Menu.ReviewGo ui_ReviewPopUp  Menu.FrontAds* frontAds  text_Update_* Unused  update* popUp  PluginManager.UpdateOk popUp
        UpGrade.PurchasePopUpOut purchasePopUp  PopUp_* resultUI  adsDouble resultUI  adsDoubleText adsDouble
        spinCoinText PopUp_CoinJob  relicsBonusText PopUp_CoinJob  totalCoinsText PopUp_CoinJob
        text_Result_CoinJob_* PopUp_CoinJob  OK_CoinJob PopUp_CoinJob  battleDestroyText PopUp_Battle
        battleCoinText PopUp_Battle  battleTimeText PopUp_Battle
        text_Result_Battle_* PopUp_Battle  OK_Battle PopUp_Battle  newSpinner* PopUp_NewSpinner
        enemySpinnerImage PopUp_NewSpinner  equipCheck PopUp_NewSpinner  OK_New PopUp_NewSpinner  OK_Book PopUp_NewSpinner
        text_Result_NewSpinner_* PopUp_NewSpinner  text_Result_PlusModeStart_* PopUp_ModeStart  OK_ModeStart PopUp_ModeStart  text_Result_PlusMode_* PopUp_Mode
        mode_ResultImgage PopUp_Mode  OK_Mode PopUp_Mode  text_Result_Relic_Ok PopUp_Relic  popUp_Relic* PopUp_Relic
        OK_Relic PopUp_Relic  text_Result_Bonus_Ok PopUp_Bonus  popUp_Bonus* PopUp_Bonus  OK_Bonus PopUp_Bonus
        wideNotice wideNoticeBar  backGroundImage -  spinner_CoinJob -  rotateCheck -  spinner_Combine -
        spinner_Battle -  enemyObjParent* -  objParent_CoinEfc -  Prefabs -";

    // What is hidden when the game starts (Menu.UI_Clear_Back and Play.GameStart show the rest).
    const string Hidden = @"resultUI PopUp_* adsDouble frontAds ui_Pause ui_EndPopUp ui_ReviewPopUp ui_LanguagePopUp
        ui_NoticePopUp newNotice ui_Up_SelectImage backBox ui_Back ui_Item_List ui_Spinner_List ui_Cash_List
        ui_Achievements_List ui_Option_List ui_Google_List ui_Book_List ui_SpinnerUpgrade_List ui_BattleUpgrade_List
        ui_Book_EnemyList ui_InGame_CoinJob ui_InGame_Battle ui_InGame_Battle_Select ui_InGame_ModeSelect_GameMode
        ui_InGame_ModeSelect_Tab ui_InGame_TabMode ui_InGame_PlusMode ui_Middle_AutoBattle ui_Middle_CoinDouble
        ui_Middle_*/UI noticeImage_DiamondBox finger levelCoinBonus_NoticeText tabModeAutoCoinText coin_Text_NowNum
        clearEffect successEffect controlWaitSpain eventStart purchasePopUp popUp wideNoticeBar equipCheck
        spinner_CoinJob spinner_Battle rotateCheck relics[* upGradeBox[* reStart end magnet Unused";

    // Array lengths the code needs (loops and indices in the scripts).
    const string Sizes = @"spinnerMainPos 35  mode_* 2  text_Factory_* 10  text_BattleUp_* 11  text_Treasure_* 10
        text_CashShop_* 9  text_Achievement_* 3  text_Achievement_Reward 15  mode_ResultSprite 10
        tabMode_TreasureImage 10  price_Type01 41  price_Type02 41  price_Type03 7  price_Type04 41  assistant_* 10
        battleUp_* 11  spinnerUp_* 36  RelicsUp_* 10  relics 10  relicsImage 10  Achievements_* 15  shop_OneBuy 3
        spinnerDataNum_* 36  enemyType 21  upGradeBox 36  bookSpinner 36  bookEnemy 48  bgmSound 3  seSound 8";

    // Buttons: "object Type.Method [arg]" (the object is placed by Layout; Canvas if not listed).
    const string Buttons = @"
        spinner_GetBtn Menu.GetSpinnerBtn | StartButton Play.IntroOut | startBtn Play.StartBtn | Fidge_Back Menu.Pause_CoinJob
        ui_Down_SpinnerUpgrade Menu.Menu_Down_SpinnerUpgrade | ui_Down_BattleUpgrade Menu.Menu_Down_BattleUpgrade
        ui_Down_Item Menu.Menu_Down_ItemBuy | ui_Down_SpinnerBuy Menu.Menu_Down_SpinnerBuy | ui_Up_Shop Menu.Menu_Up_CashShop
        ui_Up_Book Menu.Menu_Up_Book | ui_Up_Achievement Menu.Menu_Up_Achievement | ui_Up_Google Menu.Menu_Up_Google
        text_Google_Achievement GoogleMgr.ShowAchievements | text_Google_Ranking GoogleMgr.ShowLeaderboard
        ui_Up_Option Menu.Menu_Up_Option | CashShop_Button Menu.Menu_Up_CashShop | CashShop_Button2 Menu.Menu_Up_CashShop
        Factory_Button Menu.Menu_Down_ItemBuy | ui_Middle_CoinJob Menu.Menu_Middle_CoinJob | ui_Middle_Battle Menu.Menu_Middle_Battle
        ui_Middle_GameMode Menu.Menu_Middle_Mode_GameMode | ui_Middle_TabMode Menu.Menu_Middle_Mode_Tab
        ui_Middle_AutoBattle Menu.AutoBattleBtn 2 | ui_Middle_Magnet Menu.MagnetBtn | ui_Middle_AutoMake Menu.AutoMakeBtn
        ui_Middle_DiamondBox Menu.DiamondBoxBtn | ui_Middle_FastGlow Menu.FastGlowBtn | ui_Middle_PosSave Menu.SpinnerPosSave
        ui_Middle_PosSort Menu.MainSpinnerSet | ui_Back Menu.UI_Clear_Back | ui_Back_BattleSelect Menu.UI_Clear_Back
        ui_Back_BattleIn Menu.Pause | ui_Back_SpinnerUpdate Menu.UI_Clear_Back | mode_Button[0] Menu.Menu_Middle_PlusMode
        mode_Button[1] Menu.Menu_Middle_TabMode | PlusMode Menu.PlusMode_End | PlusModePause Menu.Pause
        TabModePause Menu.Pause | ui_Book_SpinnerList_Btn Menu.Book_SpinnerBtn
        ui_Book_EnemyList_Btn Menu.Book_EnemyBtn | OK_New Menu.ClosePopUp | OK_Book Menu.ClosePopUp | OK_CoinJob Play.End
        OK_Battle Menu.UI_Clear_Back | OK_Relic UpGrade.PopUpOut | OK_Bonus UpGrade.PopUpOut | OK_ModeStart Menu.ModeChoice
        OK_Mode Menu.Mode_End | adsDouble Menu.AdsDoubleCoinOn | Menu.Resume Menu.Resume | PauseMain Play.Main
        PauseMain Menu.UI_Clear_Back | Menu.QuiteYes_Btn Menu.QuiteYes_Btn | Menu.QuiteNo_Btn Menu.QuiteNo_Btn
        Menu.ReviewGo Menu.ReviewGo | PluginManager.UpdateOk PluginManager.UpdateOk
        UpGrade.PurchasePopUpOut UpGrade.PurchasePopUpOut | assistant_Bonus UpGrade.DiamondAds
        battleUp_Bonus UpGrade.BattleUp_CoinDoubleAds | RandomBox UpGrade.RelicsUp_RandomBox
        shop_OneBuy[0] UpGrade.CashShop_AdsSkip | shop_OneBuy[1] UpGrade.CashShop_DiamondPackage
        shop_OneBuy[2] UpGrade.CashShop_DiamondPackage2";

    // Methods pressed through a button of their own name in a list (object name = "Type.Method [arg]").
    const string ListButtons = @"UpGrade.SpinnerMaxNum UpGrade.SpinnerChargeTimeMax UpGrade.SpinnerChargeMaxNum
        UpGrade.Magnet UpGrade.AutoMake UpGrade.DiamondBox UpGrade.FastGlow UpGrade.SpinnerMaxNum2 UpGrade.FastGlow2
        UpGrade.BattleUp_AtkUp200 UpGrade.BattleUp_AtkUp UpGrade.BattleUp_CriticalOn UpGrade.BattleUp_CriticalDamage
        UpGrade.BattleUp_GetCoinUp UpGrade.BattleUp_AtkUp2 UpGrade.BattleUp_CriticalOn2 UpGrade.BattleUp_CriticalDamage2
        UpGrade.BattleUp_GetCoinUp2 UpGrade.BattleUp_AutoBattleTimeUp UpGrade.CashShop_Diamond100
        UpGrade.CashShop_Diamond500 UpGrade.CashShop_Diamond1000 UpGrade.CashShop_Diamond2000
        UpGrade.CashShop_Diamond4000 UpGrade.CashShop_Diamond8000";

    static readonly string[] Rewards = { "Combine", "Destroy", "AutoBattle", "CoinjobPlay", "PlayTime" };
    static readonly string[] Levels = { "Easy", "Normal", "Hard" };

    static Dictionary<string, GameObject> named;
    static Dictionary<string, List<Button>> wired;
    static HashSet<GameObject> nodes;
    static Dictionary<string, string> parents, sizes;
    static string[] hidden;
    static GameObject intro, top, canvas;

    // Forgets the last scene and builds a new one; the caller sets PlayerPrefs.FilePath and the seed
    // before, and calls Engine.LoadScene() after.
    public static void Build()
    {
        Engine.Reset();
        named = new Dictionary<string, GameObject>();
        wired = new Dictionary<string, List<Button>>();
        nodes = new HashSet<GameObject>();
        parents = Pairs(Layout);
        sizes = Pairs(Sizes);
        hidden = Hidden.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);

        var cam = new GameObject("Main Camera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>().orthographicSize = 5;
        cam.transform.position = new Vector3(0, 101.5f, -10);

        // Managers first, so their Awake and Start run before the game's.
        var managers = new List<Component>
        {
            Root<AdjustDataMng>(), Root<LanguageMng>(), Root<GoogleMgr>(), Root<VngleAds>(),
            Sound<BgmMgr>(), Sound<SoundMgr>(), Sound<SoundMgr_Spinner>(),
        };
        // ObjPool starts before Play: Play.Start counts the spinners that ObjPool.Start restored.
        ObjPool = Root<ObjPool>();
        UpGrade = Root<UpGrade>();
        Menu = Root<Menu>();
        Play = Root<Play>();
        var ads = Root<Ads>();
        var plugin = Root<PluginManager>();
        var tabTouch = Root<TabMode_Touch>();
        var touch = Root<SpinnerTouch>();
        var rotate = Node("rotateCheck").AddComponent<RotateCheck>();
        var game = new List<Component> { ObjPool, UpGrade, Menu, Play, ads, plugin, tabTouch, touch, rotate };

        Menu.play = Play; Menu.objPool = ObjPool; Menu.upGrade = UpGrade; Menu.ads = ads;
        ObjPool.menu = Menu; ObjPool.upGrade = UpGrade;
        Play.menu = Menu; Play.objPool = ObjPool; Play.rotateCheck = rotate;
        UpGrade.pluginManager = plugin; UpGrade.objPool = ObjPool; UpGrade.menu = Menu; UpGrade.play = Play;
        plugin.upgrade = UpGrade; rotate.play = Play; tabTouch.menu = Menu; touch.menu = Menu; ads.menu = Menu;
        Menu.bgmMgr = managers[4].gameObject; Menu.seMgr = managers[5].gameObject; Menu.seMgr_Spinner = managers[6].gameObject;
        Menu.rotateCheck = rotate.gameObject;

        BuildWorld(rotate.gameObject);
        BuildUi();
        BuildPrefabs();
        foreach (var c in managers.Concat(game)) FillFields(c);
        foreach (var b in Buttons.Split('|', '\n').Where(b => b.Trim().Length > 0))
        {
            var p = b.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
            Wire(Node(p[0]), p[1]);
        }
        foreach (var go in named) if (hidden.Any(h => Match(h, go.Key))) go.Value.SetActive(false);
        intro = named["Intro"];
        top = named["Top"];
        canvas = named["Canvas"];
    }

    static T Root<T>() where T : Component => new GameObject(typeof(T).Name).AddComponent<T>();

    static T Sound<T>() where T : Component
    {
        var c = Root<T>();
        c.gameObject.AddComponent<AudioSource>();
        return c;
    }

    static void BuildWorld(GameObject rotate)
    {
        // The coin-job spinner turns around its centre; its blade passes RotateCheck's trigger (the
        // right half of the circle) once a turn. Tagged Spinner because RotateCheck counts that tag.
        var coinJob = Node("spinner_CoinJob");
        coinJob.AddComponent<SkeletonAnimation>();
        coinJob.transform.position = new Vector3(0, 101.5f, 0);
        var blade = Child(coinJob, "Blade");
        blade.tag = "Spinner";
        blade.transform.position = new Vector3(0, 102.5f, 0);
        blade.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.3f);
        Menu.spinner_CoinJob = Play.spinner_Coinjob = coinJob;
        rotate.transform.position = new Vector3(0.7f, 101.5f, 0);
        rotate.AddComponent<BoxCollider2D>().size = new Vector2(1.4f, 2.6f);

        // The spinners live under spinner_Combine, which the coin job hides.
        Menu.spinner_Combine = ObjPool.objParent = Node("spinner_Combine");
        // Walls at the arena's edges: Wall on the sides and top, Wall2 below the formation.
        Wall("Wall", -3.35f, 101.5f, 1, 16);
        Wall("Wall", 3.35f, 101.5f, 1, 16);
        Wall("Wall", 0, 107.1f, 8, 1);
        Wall("Wall2", 0, 96f, 8, 1);
    }

    static void Wall(string tag, float x, float y, float w, float h)
    {
        var go = new GameObject(tag);
        go.tag = tag;
        go.transform.position = new Vector3(x, y, 0);
        go.AddComponent<BoxCollider2D>().size = new Vector2(w, h);
    }

    static void BuildUi()
    {
        // The title first (it is drawn over the rest), then children the scripts look up by name.
        foreach (var n in new[] { "introPage", "titleImg", "spinnerAni", "StartButton" }) Node(n);
        AddText(Node("StartButton"), "Text", "text_Title_StartMsg");
        Menu.text_Title_WarningMsg = Play.warningMsg = Place<Text>("warningMsg");
        AddText(Node("ui_NoticePopUp"), "Text");
        AddText(Node("ui_Middle_CoinDouble"), "Text");
        AddText(Node("battleEnemyFace"), "Text");
        Node("ui_ReviewPopUp").AddComponent<Text>();
        AddText(Node("OK_New"), "Text", "text_Result_NewSpinner_Ok");
        AddText(Node("OK_Book"), "Text", "text_Result_NewSpinner_OkBook");
        foreach (var m in new[] { "Magnet", "AutoMake", "DiamondBox", "FastGlow" })
            named["ui_Middle_" + m + "/UI"] = Child(Node("ui_Middle_" + m), "UI");
        foreach (var p in new[] { "PopUp_NewSpinner", "PopUp_CoinJob", "PopUp_Battle", "PopUp_Relic", "PopUp_Bonus", "PopUp_Mode", "PopUp_ModeStart" })
            Node(p);
        Menu.spinnerUpgradeContent = Node("spinnerUpgradeContent");
        Menu.spinnerUpgradeContent.AddComponent<RectTransform>();

        // One stage-select entry per boss; the first is open, the others open with ClearStageN.
        var stages = Node("StageContent");
        for (int i = 1; i <= 10; i++)
        {
            var entry = Child(stages, "Stage " + i);
            Child(entry, "StageImage").AddComponent<SkeletonGraphic>();
            AddText(entry, "StageNumber");
            AddText(entry, "StageName");
            Wire(entry, "Menu.Menu_MIddle_Battle_In " + (i == 1 ? 1 : (i - 1) * 10)).enabled = i == 1;
        }

        // Rows that carry their own button and children.
        ObjPool.upGradeBox = Row<GameObject>("upGradeBox", 36, (go, i) =>
        {
            AddText(go, "Name", "spinnerUp_Name_Text[" + i + "]");
            Wire(go, "UpGrade.SpinnerUp_UpGrade " + i);
        });
        ObjPool.bookSpinner = Row<GameObject>("bookSpinner", 36, (go, i) => BookEntry(go, "Menu.Book_CoinJobCheck " + i));
        ObjPool.bookEnemy = Row<GameObject>("bookEnemy", 48, (go, i) => BookEntry(go, "Menu.Book_EnemyView " + i));
        Menu.tabMode_TreasureImage = Row<Image>("tabMode_TreasureImage", 10, (go, i) =>
            Wire(go, "Menu.TabMode_TreasureBtn " + i).enabled = false);
        UpGrade.Achievements_RewardBtn = Row<Button>("Achievements_RewardBtn", 15, (go, i) =>
            Wire(go, "UpGrade.Achievements_" + Rewards[i / 3] + "_" + Levels[i % 3]));
        // A relic row's name is the treasure list's name label (the relic popup reads it back).
        UpGrade.RelicsUp_Name_Text = Menu.text_Treasure_Goods_Name = Row<Text>("text_Treasure_Goods_Name", 10, null);

        // Buttons that only call a method: options, languages, the house ad's links, shop items.
        for (int i = 0; i <= 5; i++) Wire(Node("Menu.OptionBox " + i), "Menu.OptionBox " + i);
        for (int i = 1; i <= 12; i++) Wire(Node("Menu.LanguageSelect " + i), "Menu.LanguageSelect " + i);
        for (int i = 0; i <= 3; i++) Wire(Node("Menu.FrontAds " + i), "Menu.FrontAds " + i);
        foreach (var m in ListButtons.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)) Wire(Node(m), m);
    }

    static void BookEntry(GameObject go, string method)
    {
        AddText(go, "Text");
        Child(go, "Image").AddComponent<SkeletonGraphic>();
        Wire(go, method);
    }

    static void BuildPrefabs()
    {
        var prefabs = Node("Prefabs");
        GameObject Prefab(string name, string tag)
        {
            var go = Child(prefabs, name);
            if (tag != null) go.tag = tag;
            go.SetActive(false);
            return go;
        }
        var spinner = Prefab("Spinner", "Spinner");
        spinner.AddComponent<Spinner>();
        spinner.AddComponent<SkeletonAnimation>();
        spinner.AddComponent<BoxCollider2D>().size = new Vector2(0.6f, 0.6f);
        var enemy = Prefab("Enemy", "Enemy");
        enemy.AddComponent<Battle>();
        enemy.AddComponent<SkeletonAnimation>();
        enemy.AddComponent<CircleCollider2D>().radius = 0.35f;
        var gage = Prefab("EnemyHpGage", "EnemyHp");
        gage.AddComponent<EnemyHpGage>().hpBarImage = Child(gage, "hpBar").AddComponent<Image>();
        var damage = Prefab("EnemyDamageText", null);
        damage.AddComponent<Text>();
        damage.AddComponent<EnemyDamageText>();
        var coin = Prefab("CoinEffect", "CoinEffect");
        coin.AddComponent<CoinEffect>();
        coin.AddComponent<SkeletonAnimation>();
        var bomb = Prefab("BombEffect", null);
        bomb.AddComponent<BombEffect>();
        bomb.AddComponent<SkeletonAnimation>();
        var mix = Prefab("MixEffect", null);
        mix.AddComponent<MixEffect>();
        mix.AddComponent<SkeletonAnimation>();
        ObjPool.spinner_Spain = spinner; ObjPool.enemySpinner_Spain = enemy; ObjPool.enemyHpGage = gage;
        ObjPool.enemyDamageText = damage; ObjPool.coinEfc = coin; ObjPool.bombEfc = bomb; ObjPool.mixEfc = mix;
    }

    // Every public field of a UnityEngine type still unset gets a blank object named after it; arrays
    // get the length in Sizes. Fields of the game's own types are wired above or left alone.
    static void FillFields(Component c)
    {
        foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // combine_Obj01/02 hold the magnet's pair at run time; they start empty.
            if (f.GetValue(c) != null || f.Name.StartsWith("combine_Obj")) continue;
            var t = f.FieldType;
            if (t.IsArray)
            {
                if (!sizes.TryGetValue(Key(sizes, f.Name) ?? "", out var n)) { Debug.LogWarning("Scene: no size for " + f.Name); continue; }
                var a = Array.CreateInstance(t.GetElementType(), int.Parse(n));
                if (IsUnity(t.GetElementType()))
                    for (int i = 0; i < a.Length; i++) a.SetValue(Place(f.Name + "[" + i + "]", t.GetElementType()), i);
                f.SetValue(c, a);
            }
            else if (IsUnity(t)) f.SetValue(c, Place(f.Name, t));
        }
    }

    static bool IsUnity(Type t) =>
        typeof(UnityEngine.Object).IsAssignableFrom(t) && t.Assembly != typeof(Menu).Assembly;

    static T Place<T>(string name) where T : UnityEngine.Object => (T)Place(name, typeof(T));

    // A blank object for a field: a GameObject (with an Image, as UI objects have), a component on
    // its own GameObject, or a plain asset (Sprite, Font, AudioClip ...).
    static UnityEngine.Object Place(string name, Type t)
    {
        if (t == typeof(GameObject))
        {
            var go = Node(name);
            if (go.GetComponent<Image>() == null && go.GetComponent<Text>() == null) go.AddComponent<Image>();
            return go;
        }
        if (typeof(Component).IsAssignableFrom(t))
        {
            var go = Node(name);
            var c = go.GetComponent(t) ?? go.AddComponent(t);
            if (c is Image bar && name.Contains("Bar")) bar.fillAmount = 0; // filled bars start empty
            if (t == typeof(Button) && go.GetComponent<Image>() == null) go.AddComponent<Image>();
            return c;
        }
        var asset = (UnityEngine.Object)Activator.CreateInstance(t, true);
        asset.name = name;
        return asset;
    }

    static T[] Row<T>(string field, int n, Action<GameObject, int> build) where T : UnityEngine.Object
    {
        var a = new T[n];
        for (int i = 0; i < n; i++)
        {
            a[i] = Place<T>(field + "[" + i + "]");
            build?.Invoke(Node(field + "[" + i + "]"), i);
        }
        return a;
    }

    // The scene object of that name (key), made on first use under its Layout parent.
    static GameObject Node(string key)
    {
        if (named.TryGetValue(key, out var go)) return go;
        var parent = Key(parents, key) is string k ? parents[k] : "Canvas";
        go = new GameObject(key);
        if (parent != "-") go.transform.parent = Node(parent.Replace("{i}", Index(key))).transform;
        named[key] = go;
        nodes.Add(go);
        return go;
    }

    static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        go.transform.parent = parent.transform;
        nodes.Add(go);
        return go;
    }

    static Text AddText(GameObject parent, string name, string key = null)
    {
        var go = Child(parent, name);
        if (key != null) named[key] = go;
        return go.AddComponent<Text>();
    }

    // Gives the object a Button that calls "Type.Method [arg]" and remembers it for Press.
    static Button Wire(GameObject go, string method)
    {
        method = string.Join(" ", method.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
        var b = go.GetComponent<Button>() ?? go.AddComponent<Button>();
        if (go.GetComponent<Image>() == null) go.AddComponent<Image>();
        b.onClick.AddListener(() => Invoke(method));
        if (!wired.TryGetValue(method, out var list)) wired[method] = list = new List<Button>();
        list.Add(b);
        return b;
    }

    static Dictionary<string, string> Pairs(string table)
    {
        var w = table.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        var d = new Dictionary<string, string>();
        for (int i = 0; i + 1 < w.Length; i += 2) d[w[i]] = w[i + 1];
        return d;
    }

    // The table key for a name: the name itself, the array's name, or the longest matching prefix*.
    static string Key(Dictionary<string, string> table, string name)
    {
        if (table.ContainsKey(name)) return name;
        var bare = name.Contains('[') ? name.Substring(0, name.IndexOf('[')) : name;
        if (table.ContainsKey(bare)) return bare;
        return table.Keys.Where(k => k.Contains('*') && Match(k, bare)).OrderByDescending(k => k.Length).FirstOrDefault();
    }

    // A pattern "before*after" matches names that start and end so; without * only the name itself.
    static bool Match(string pattern, string name)
    {
        int star = pattern.IndexOf('*');
        if (star < 0) return pattern == name;
        string before = pattern.Substring(0, star), after = pattern.Substring(star + 1);
        return name.Length >= pattern.Length - 1 && name.StartsWith(before) && name.EndsWith(after);
    }

    static string Index(string key) =>
        key.Contains('[') ? key.Substring(key.IndexOf('[') + 1, key.IndexOf(']') - key.IndexOf('[') - 1) : "";

    // ---- pressing ----

    // Presses "Type.Method [arg]": through the button wired to it when there is one (nothing happens
    // while every such button is disabled or hidden; then it returns false), else by calling the
    // method on the component of that type.
    public static bool Press(string command)
    {
        command = string.Join(" ", command.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
        if (wired.TryGetValue(command, out var buttons))
        {
            var b = buttons.FirstOrDefault(x => x.enabled && x.gameObject.activeInHierarchy);
            if (b == null) return false;
            b.onClick.Invoke();
            return true;
        }
        // A purchase is granted only by the billing plug-in's message, never by a command.
        if (new[] { "PluginManager.PaymentComplite", "UpGrade.BuyCash", "Ads.AdsOut" }.Any(m => command.Split(' ')[0] == m))
            throw new ArgumentException("no button for " + command);
        Invoke(command);
        return true;
    }

    static void Invoke(string command)
    {
        var parts = command.Split(' ', 2);
        var dot = parts[0].IndexOf('.');
        if (dot < 0) throw new ArgumentException("unknown command " + command);
        var type = typeof(Menu).Assembly.GetType(parts[0].Substring(0, dot)) ?? throw new ArgumentException("no type " + parts[0]);
        var name = parts[0].Substring(dot + 1);
        var method = type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
            .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parts.Length - 1)
            ?? throw new ArgumentException("no method " + command);
        var target = Engine.AllObjects.Where(o => o.name == type.Name).Concat(Engine.AllObjects)
            .Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null) ?? throw new ArgumentException("no " + type.Name + " in the scene");
        var args = parts.Length == 1 ? null : new[] { Convert.ChangeType(parts[1], method.GetParameters()[0].ParameterType) };
        try { method.Invoke(target, args); }
        catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
    }

    // ---- what is on screen ----

    // Visible: active in the hierarchy, and not behind the title intro while it is up (the update
    // popup and the house ad are above it).
    public static bool Visible(GameObject go)
    {
        if (go == null || !go.activeInHierarchy) return false;
        return !Play.introPage.gameObject.activeInHierarchy || Under(go, intro) || Under(go, top);
    }

    // Objects whose appearing and going away is shown: the scene's screens, popups and images
    // (not texts, buttons or managers), the spinners and enemies, and the music and sound
    // managers (the options switch them off).
    public static bool Tracked(GameObject go) =>
        go.GetComponent<Spinner>() != null || go.GetComponent<Battle>() != null || go == Menu.spinner_CoinJob ||
        go == Menu.bgmMgr || go == Menu.seMgr ||
        nodes.Contains(go) && go.GetComponent<Text>() == null && go.GetComponent<Button>() == null && Under(go, canvas)
            && !new[] { "Canvas", "Top", "Intro", "HUD", "Up", "Middle", "Down", "resultUI" }.Contains(go.name);

    static bool Under(GameObject go, GameObject root)
    {
        for (var t = go.transform; t != null; t = t.parent) if (t.gameObject == root) return true;
        return false;
    }

    // A readable name: children with a generic name get their parent's name in front.
    public static string Label(GameObject go) =>
        go.transform.parent != null && (go.name == "Text" || go.name == "Name" || go.name == "UI" || go.name.StartsWith("Stage") && go.transform.parent.name.StartsWith("Stage "))
            ? go.transform.parent.name + "/" + go.name : go.name;

    // Every visible non-empty text, in creation order: label and text (line breaks as spaces).
    public static List<KeyValuePair<GameObject, string>> Texts()
    {
        var list = new List<KeyValuePair<GameObject, string>>();
        foreach (var go in Engine.AllObjects)
        {
            var t = go.GetComponent<Text>();
            if (t != null && !string.IsNullOrEmpty(t.text) && Visible(go))
                list.Add(new KeyValuePair<GameObject, string>(go, string.Join(" ", t.text.Split('\n', StringSplitOptions.RemoveEmptyEntries))));
        }
        return list;
    }

    // The visible text with that label, or null.
    public static string TextOf(string label) => Texts().Where(p => Label(p.Key) == label).Select(p => p.Value).FirstOrDefault();

    // Where an object is on the screen, in pixels.
    public static Vector2 ScreenPoint(GameObject go)
    {
        var p = Camera.main.WorldToScreenPoint(go.transform.position);
        return new Vector2(Mathf.Round(p.x), Mathf.Round(p.y));
    }

    // The spinners and enemies on screen (the coin-job spinner too).
    public static List<GameObject> Spinners() => Engine.AllObjects.Where(go => Visible(go) &&
        (go.GetComponent<Spinner>() != null || go.GetComponent<Battle>() != null || go == Menu.spinner_CoinJob)).ToList();

    // The lines of `show`: every visible text, then every visible spinner/enemy with its animation.
    public static List<string> Show()
    {
        var lines = Texts().Select(p => Label(p.Key) + ": " + p.Value).ToList();
        foreach (var go in Spinners())
        {
            var p = ScreenPoint(go);
            lines.Add(go.name + ": " + go.GetComponent<SkeletonAnimation>().AnimationName + " at " + p.x + " " + p.y);
        }
        return lines;
    }
}
