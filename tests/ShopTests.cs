/*
 * Tests that start from a save holding money, press shop and reward buttons by name through Run,
 * and check texts through Scene.TextOf, fields of Menu, UpGrade, ObjPool and Play, and
 * PlayerPrefs. Save entries are key and value pairs that StartPlaying or Start loads first. Most
 * tests then restart with Start and check the change again, proving it was written to the save.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The shops (spinner upgrades, battle upgrades, factory items, relic box), achievement
// rewards and rewarded videos, pressed through their buttons on a save that holds the money.
public class ShopTests : GameTest
{
    /// <summary>
    /// UI gives the label with that number from AdjustDataMng.
    /// </summary>
    static string UI(int n) => AdjustDataMng.Instance.UIName(n);
    /// <summary>
    /// Notice reads the current text of the notice popup.
    /// </summary>
    string Notice => Scene.TextOf("ui_NoticePopUp/Text");

    /// <summary>
    /// Save lets mixed key and value pairs be written as one params list for Concat.
    /// </summary>
    static (string, object)[] Save(params (string, object)[] pairs) => pairs;

    // Two type-0 spinners and a type-1 one on the field.
    static (string, object)[] Field() =>
        SavedSpinner(0, 0).Concat(SavedSpinner(1, 0)).Concat(SavedSpinner(2, 1))
            .Append(("SpinnerNowNum", (object)3)).Append(("SpinnerOn1", (object)1)).ToArray();

    [Fact]
    public void SpinnerUpgradeRaisesThatTypesLevelOnTheFieldAndInTheSave()
    {
        // 1000 coins pay for one upgrade from level 1 to 2, which costs 50: 1000 - 50 = 950.
        StartPlaying(Field().Append(("CoinNowNum", (object)1000f)).ToArray());
        Run("Menu.Menu_Down_SpinnerUpgrade", "UpGrade.SpinnerUp_UpGrade 0");

        Assert.Equal(UI(165), Notice);
        Assert.Equal("950", Scene.TextOf("coin_Text_NowNum"));
        var spinners = FieldSpinners().Select(go => go.GetComponent<Spinner>()).ToList();
        // Only type-0 spinners change: level 2 gives them an attack of 20, and the type-1 spinner
        // stays at level 1.
        Assert.All(spinners.Where(s => s.spinnerType == 0), s => { Assert.Equal(2, s.spinnerLevel); Assert.Equal(20f, s.spinnerAtk); });
        Assert.Equal(1, spinners.Single(s => s.spinnerType == 1).spinnerLevel);

        Start();
        Run("Play.IntroOut", "wait 2", "Menu.Menu_Down_SpinnerUpgrade");
        Assert.Equal("LV 2", Scene.TextOf("spinnerUp_Lv_Text[0]"));
        // After the restart the list reads level 2 and the next price, 100.
        Assert.Equal("100", Scene.TextOf("spinnerUp_Price_Text[0]"));
    }

    [Fact]
    public void SpinnerUpgradeMissKeepsTheLevelAndTooFewCoinsChangeNothing()
    {
        // Level 99 succeeds at 2 percent: on the fixed seed this press misses.
        StartPlaying(Field().Concat(Save(("CoinNowNum", 5000f), ("spinnerLevel0", 99))).ToArray());
        // At level 99 the press still takes 4950 coins on a miss: 5000 - 4950 = 50, with notice
        // 168.
        Run("Menu.Menu_Down_SpinnerUpgrade", "UpGrade.SpinnerUp_UpGrade 0");
        Assert.Equal(UI(168), Notice);
        Assert.Equal("50", Scene.TextOf("coin_Text_NowNum"));

        // With only 50 coins the next press shows notice 166 and leaves coins, level, field and
        // save unchanged.
        Run("wait 3", "UpGrade.SpinnerUp_UpGrade 0");
        Assert.Equal(UI(166), Notice);
        Assert.Equal("50", Scene.TextOf("coin_Text_NowNum"));
        Assert.Equal("LV 99", Scene.TextOf("spinnerUp_Lv_Text[0]"));
        Assert.All(FieldSpinners().Select(go => go.GetComponent<Spinner>()).Where(s => s.spinnerType == 0),
            s => Assert.Equal(99, s.spinnerLevel));
        Assert.Equal(99, PlayerPrefs.GetInt("spinnerLevel0"));
    }

    [Fact]
    public void BattleUpgradeAndFactoryItemsPayChangeWhatTheyNameAndSurviveARestart()
    {
        // The battle attack upgrade turns 1% into 2%; together the three presses take 100 coins
        // and 50 diamonds.
        StartPlaying(("CoinNowNum", 1000f), ("DiamondNowNum", 100f));
        Run("Menu.Menu_Down_BattleUpgrade", "UpGrade.BattleUp_AtkUp");
        Assert.Equal("1% > 2%", Scene.TextOf("battleUp_Information_Text[2]"));

        Run("Menu.Menu_Down_ItemBuy", "UpGrade.SpinnerMaxNum", "UpGrade.Magnet");
        // The slot item raises the field's cap from 5 to 6.
        Assert.Equal("0 / 6", Scene.TextOf("spinner_Text_NowNum"));
        Assert.Equal("LV 1", Scene.TextOf("assistant_Lv_Text[4]"));
        Assert.Equal("900", Scene.TextOf("coin_Text_NowNum"));
        Assert.Equal("50", Scene.TextOf("diamond_Text_NowNum"));

        Start();
        Run("Play.IntroOut", "wait 2");
        // After the restart the attack bonus, the cap of 6, the magnet and its 30 s charge time
        // are all read back from the save.
        Assert.Equal(1f, ObjPool.atkUpNum);
        Assert.Equal("0 / 6", Scene.TextOf("spinner_Text_NowNum"));
        Assert.True(Menu.magnet);
        Assert.Equal(30f, ObjPool.magnet_ChargeTime);
        Run("Menu.Menu_Down_ItemBuy");
        Assert.Equal("30s > 29s", Scene.TextOf("assistant_Information_Text[4]"));
    }

    [Fact]
    public void ItemsStopAtTheirCapAndTooLittleMoneyShowsItsNotice()
    {
        // A saved cap of 29 lets the first slot press reach 30; the second changes nothing and the
        // price text becomes label 29.
        StartPlaying(("CoinNowNum", 20000000f), ("DiamondNowNum", 5f), ("Assistant_Level1", 24), ("SpinnerMaxNum", 29));
        Run("Menu.Menu_Down_ItemBuy", "UpGrade.SpinnerMaxNum", "UpGrade.SpinnerMaxNum");
        Assert.Equal(UI(29), Scene.TextOf("assistant_Price_Text[1]"));
        Assert.Equal("0 / 30", Scene.TextOf("spinner_Text_NowNum"));
        // The coins fall by one price only, 9820850.
        Assert.Equal((20000000 - 9820850).ToString(), Scene.TextOf("coin_Text_NowNum"));

        // With 5 diamonds the magnet cannot be bought: notice 167, diamonds still 5, level still
        // 0.
        Run("UpGrade.Magnet");
        Assert.Equal(UI(167), Notice);
        Assert.Equal("5", Scene.TextOf("diamond_Text_NowNum"));
        Assert.Equal("LV 0", Scene.TextOf("assistant_Lv_Text[4]"));
    }

    [Fact]
    public void RelicBoxSpends200DiamondsRaisesOneRelicAndShowsItsPopup()
    {
        StartPlaying(("DiamondNowNum", 250f));
        // One relic box costs 200 diamonds: 250 - 200 = 50.
        Run("Menu.Menu_Down_SpinnerBuy", "UpGrade.RelicsUp_RandomBox", "wait 2");

        Assert.Equal("50", Scene.TextOf("diamond_Text_NowNum"));
        // Single fails unless exactly one of the ten relics reached level 1, and that same relic's
        // level is saved.
        int relic = Enumerable.Range(0, 10).Single(i => UpGrade.RelicsUp_Level_Num[i] == 1);
        Assert.Equal(1, PlayerPrefs.GetInt("RelicsUp_Level" + relic));
        Assert.StartsWith("LV. 1 ", Scene.TextOf("popUp_RelicName"));
        Assert.Equal("LV. 1", Scene.TextOf("RelicsUp_Lv_Text[" + relic + "]"));   // in the list at once
        Assert.Contains("-PopUp_Relic", Run("UpGrade.PopUpOut"));

        // With 50 diamonds left a second box shows notice 167 and raises no relic, so the levels
        // still sum to 1.
        Run("UpGrade.RelicsUp_RandomBox");
        Assert.Equal(UI(167), Notice);
        Assert.Equal(1, UpGrade.RelicsUp_Level_Num.Sum());
    }

    [Fact]
    public void AchievementRewardPaysOnceAndTakesTheGoalOffTheCounter()
    {
        StartPlaying(("Achievements_Combine_Easy", 55));
        Run("Menu.Menu_Up_Achievement");
        Assert.Equal("55 / 50", Scene.TextOf("Achievements_MissionNum[0]"));

        // Pressing twice pays once: 55 - 50 leaves 5 on the counter and 1 diamond, both saved.
        Run("UpGrade.Achievements_Combine_Easy", "UpGrade.Achievements_Combine_Easy");
        Assert.Equal("5 / 50", Scene.TextOf("Achievements_MissionNum[0]"));
        Assert.Equal("1", Scene.TextOf("diamond_Text_NowNum"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("DiamondNowNum"));
        Assert.Equal(5, PlayerPrefs.GetInt("Achievements_Combine_Easy"));
    }

    [Fact]
    public void DiamondAndCoinDoubleVideosPayThenCoolDown()
    {
        StartPlaying();
        // Two video presses give 10 diamonds in all, and the item text then shows the time left,
        // starting at 04:5.
        Run("Menu.Menu_Down_ItemBuy", "UpGrade.DiamondAds", "wait 2", "UpGrade.PopUpOut", "UpGrade.DiamondAds", "wait 1");
        Assert.Equal("10", Scene.TextOf("diamond_Text_NowNum"));
        Assert.StartsWith(UI(31) + " 04 :5", Scene.TextOf("assistant_Information_Text[0]"));

        // The coin-double video sets Play.coinDouble and shows a countdown starting at 09:5; both
        // the flag and the diamonds are read again after the restart.
        Run("Menu.Menu_Down_BattleUpgrade", "UpGrade.BattleUp_CoinDoubleAds", "UpGrade.PopUpOut");
        Assert.True(Play.coinDouble);
        Assert.StartsWith("09 :5", Scene.TextOf("ui_Middle_CoinDouble/Text"));

        Start();
        Run("Play.IntroOut", "wait 2");
        Assert.True(Play.coinDouble);
        Assert.Equal("10", Scene.TextOf("diamond_Text_NowNum"));
    }

    [Fact]
    public void DoubleCoinVideoPaysALostBattlesCoinsAgain()
    {
        StartPlaying(SavedSpinner(0, 0).Append(("SpinnerNowNum", (object)1)).ToArray());
        Random.InitState(2); // a seed on which the defeat offers the double-coin video
        // Stage 1 with a single type-0 spinner; the six-second wait lets the battle end in the
        // defeat that offers the video.
        Run("Menu.Menu_Middle_Battle", "Menu.Menu_MIddle_Battle_In 1", "wait 6");
        Assert.Equal(UI(191), Scene.TextOf("adsDoubleText"));
        long coins = Menu.coin_NowNum;

        Run("Menu.AdsDoubleCoinOn", "wait 2");
        // The video pays the battle's coins a second time, and the bonus popup names the amount.
        Assert.Equal(coins + Menu.battleCoinNum, Menu.coin_NowNum);
        Assert.Equal(UI(19) + " " + Menu.battleCoinNum, Scene.TextOf("popUp_BonusName"));
    }
}
