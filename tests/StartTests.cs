/*
 * Tests of the first launch and of what one launch saves for the next: a fresh save shows the
 * title, then tutorial step 0 with charges at 5/5.
 */
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void FreshSaveShowsTitleThenTutorialStepZeroWithFullCharges()
    {
        Assert.Contains("+introPage", Start());
        var screen = Run("Play.IntroOut", "wait 2");
        Assert.Equal(0, Menu.tutoNum);
        Assert.Contains("tutoText: " + AdjustDataMng.Instance.UIName(150).Replace("\n", " "), screen);
        Assert.Contains("spinner_Text_ChargeNum: " + AdjustDataMng.Instance.UIName(4) + " (5/5)", screen);
    }

    [Fact]
    public void SavedCoinsShowAndASecondStartKeepsWhatTheFirstSaved()
    {
        Start(("CoinNowNum", 1234f));
        // Making a spinner uses one charge, so the second launch shows 4/5 beside the saved coins.
        Run("Play.IntroOut", "wait 2", "Menu.GetSpinnerBtn", "wait 1");
        Assert.Equal("1234", Scene.TextOf("coin_Text_NowNum"));
        Start();
        Run("Play.IntroOut", "wait 2");
        Assert.Equal("1234", Scene.TextOf("coin_Text_NowNum"));
        Assert.Equal(AdjustDataMng.Instance.UIName(4) + " (4/5)", Scene.TextOf("spinner_Text_ChargeNum"));
    }
}
