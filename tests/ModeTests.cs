using System.Linq;
using UnityEngine;
using Xunit;

// Plus mode (merge race) and tap mode (tap race), played from the main screen.
public class ModeTests : GameTest
{
    // Twenty saved spinners of the top type: 20 x 36 = 720 per tap in tap mode.
    static (string, object)[] TopSpinners() => Enumerable.Range(0, 20).SelectMany(i => SavedSpinner(i, 35)).ToArray();

    static string[] Taps(int n) => Enumerable.Repeat("tap 360 640", n).ToArray();

    void Merge(int type)
    {
        var pair = FieldSpinners().Where(go => go.GetComponent<Spinner>().spinnerType == type).Take(2).ToList();
        Drag(pair[0], pair[1]);
    }

    void OpenTapMode() => Run("Menu.Menu_Middle_Mode_Tab", "Menu.Menu_Middle_TabMode", "Menu.ModeChoice", "wait 1.5");

    [Fact]
    public void PlusModePaysTheHighestTypeInDiamondsAndLocksItsButtonAcrossARestart()
    {
        StartPlaying(SavedSpinner(0, 5).Append(("spinnerLevel0", (object)3)).ToArray());
        Run("Menu.Menu_Middle_Mode_GameMode", "Menu.Menu_Middle_PlusMode", "Menu.ModeChoice", "wait 11");
        // The ten type-0 spinners take type 0's upgrade level.
        Assert.Equal(Enumerable.Repeat(3, 10), FieldSpinners().Select(go => go.GetComponent<Spinner>()).Where(s => s.spinnerType == 0).Select(s => s.spinnerLevel));
        Merge(0); Merge(0); Merge(1);   // three merges, highest type 2 (the saved type 5 is put away)
        var result = Run("wait 16");
        Assert.Contains("+PopUp_Mode", result);
        Assert.Equal(2, Menu.diamond_NowNum);

        Run("Menu.Mode_End");
        Assert.Equal(new[] { 5 }, FieldSpinners().Select(go => go.GetComponent<Spinner>().spinnerType));
        Run("Menu.Menu_Middle_Mode_GameMode", "wait 2");
        Assert.StartsWith(AdjustDataMng.Instance.UIName(31) + " 09 :5", Scene.TextOf("mode_TimeText[0]"));

        StartPlaying();
        Assert.Equal(2, Menu.diamond_NowNum);
        Run("Menu.Menu_Middle_Mode_GameMode");
        Assert.StartsWith(AdjustDataMng.Instance.UIName(31) + " 09 :5", Scene.TextOf("mode_TimeText[0]"));
        Assert.Contains("(Menu.Menu_Middle_PlusMode: the button is off or hidden)", Run("Menu.Menu_Middle_PlusMode"));
    }

    [Fact]
    public void TapModeWinRaisesTheLevelAndPaysTenDiamondsAndATimeOutPaysNothing()
    {
        StartPlaying(TopSpinners());
        OpenTapMode();
        Run(Taps(13));
        Assert.Equal("9360/10000", Scene.TextOf("tabModeRotateText"));
        Run(Taps(1));
        Run("wait 1");
        Assert.Equal(10, Menu.diamond_NowNum);
        Assert.Equal(2, PlayerPrefs.GetInt("TabModeLevel"));

        Run("Menu.Mode_End", "wait 1.5");   // the next level starts at once
        Run(Taps(2));
        Assert.Contains("+PopUp_Mode", Run("wait 31"));
        Assert.Equal("[LV.2 " + AdjustDataMng.Instance.UIName(204) + "] " + AdjustDataMng.Instance.UIName(209),
            Scene.TextOf("text_Result_PlusMode_CombineResult"));
        Assert.Equal(10, Menu.diamond_NowNum);
        Assert.Equal(2, Menu.tabModeLevelNum);
    }

    [Fact]
    public void AutoCoinPercentOfATreasureWinSurvivesARestart()
    {
        StartPlaying(TopSpinners().Append(("TabModeLevel", (object)3)).ToArray());
        OpenTapMode();
        Run(Taps(24));   // 17280 of 16900: level 3 wins the first treasure and +3 % auto coins
        Assert.Equal("[LV.3 " + AdjustDataMng.Instance.UIName(205) + "] " + AdjustDataMng.Instance.UIName(201) + ": "
            + AdjustDataMng.Instance.UIName(210), Scene.TextOf("text_Result_PlusMode_CombineResult"));

        StartPlaying();
        long coins = Menu.coin_NowNum;
        Run("wait 3.5");   // the first auto payment, 5 s after the start
        Assert.Equal(720 + 21, Menu.coin_NowNum - coins);
    }
}
