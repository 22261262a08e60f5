/*
 * Tests the coin job minigame on the same harness. Round starts a round with Play.StartBtn, sends
 * full swipes and then waits 11 s, one second past the 10 s round. Payouts are checked against the
 * popup texts, Menu.coin_NowNum and the coin label. The best score is checked again after a fresh
 * Start on the same save file.
 */
using UnityEngine;
using Xunit;

public class CoinJobTests : GameTest
{
    // Opens the coin job, arms it and plays one 10 s round of full swipes (Input touches).
    void Round(int swipes)
    {
        Run("Play.StartBtn");
        for (int i = 0; i < swipes; i++) Run("swipe 200 400 600 900");
        Run("wait 11");
    }

    [Fact]
    public void SwipesPayIntoTheCoinsThePopupsTotal()
    {
        StartPlaying(("CoinNowNum", 100f));
        Run("Menu.Menu_Middle_CoinJob");
        Round(4);
        // The popup total is the round's payout, so the 100 saved coins plus this total must match
        // both the coin field and its label.
        long total = long.Parse(Scene.TextOf("totalCoinsText"));
        Assert.True(float.Parse(Scene.TextOf("spinCoinText")) > 0);
        Assert.Equal("10", Scene.TextOf("levelBonusText"));
        Assert.Equal(100 + total, Menu.coin_NowNum);
        Assert.Equal((100 + total).ToString(), Scene.TextOf("coin_Text_NowNum"));
        Assert.Equal(1, PlayerPrefs.GetInt("Achievements_CoinjobPlay_Easy"));

        // The double-coin video pays the round's total again.
        Run("Menu.AdsDoubleCoinOn", "wait 2");
        Assert.Equal(100 + 2 * total, Menu.coin_NowNum);
    }

    [Fact]
    public void OnlyASwipeOfMinSwipeDistSpinsTheSpinner()
    {
        StartPlaying();
        // This vertical swipe covers 85 px and must not spin the spinner; the next one covers 95
        // px and must, so the threshold lies between the two.
        Run("Menu.Menu_Middle_CoinJob", "Play.StartBtn", "swipe 300 500 300 585");
        Assert.Equal(0, Play.rotationPlus);
        Run("swipe 300 500 300 595");
        Assert.True(Play.rotationPlus > 0);
    }

    [Fact]
    public void BestScoreSurvivesARestartAndOnlyAHigherScoreReplacesIt()
    {
        StartPlaying(("HighScore", 20f));
        Run("Menu.Menu_Middle_CoinJob");
        Assert.Equal("20", Scene.TextOf("highScoreMeter"));
        Round(1);
        Assert.True(float.Parse(Scene.TextOf("spinCoinText")) < 20);
        Assert.Equal("20", Scene.TextOf("highScoreMeter"));
        Run("Play.End");
        Round(4);
        string best = Scene.TextOf("spinCoinText");
        Assert.True(float.Parse(best) > 20);
        Assert.Equal(best, Scene.TextOf("highScoreMeter"));

        StartPlaying();
        Run("Menu.Menu_Middle_CoinJob");
        Assert.Equal(best, Scene.TextOf("highScoreMeter"));
    }
}
