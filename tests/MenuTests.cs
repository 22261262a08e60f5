/*
 * Tests that press menu buttons by name through Run and check the screen text it returns, Menu's
 * fields and the sound objects. The language and sound tests change a setting, restart with Start
 * and check that the setting is kept. The Google test redirects console output around a
 * leaderboard press and reads the line it prints. The back-key test opens the stage select and
 * sends "back".
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The menus: options (language, sound), the Google panel and the Android back key as Menu.Update routes it.
public class MenuTests : GameTest
{
    [Fact]
    public void ALanguageSwitchChangesTheTextsAndSurvivesARestart()
    {
        StartPlaying();
        Assert.Equal("Spinner Upgrade", Scene.TextOf("text_Down_SpinnerUpBtn"));
        // The expected Korean labels below are what language index 12 gives; the number after each
        // name is passed with that press.
        var screen = Run("Menu.Menu_Up_Option", "Menu.OptionBox 5", "Menu.LanguageSelect 12");
        Assert.Contains("text_Down_SpinnerUpBtn: 스피너 강화", screen);

        // Start with no save entries restarts on what the first run stored, so the Korean labels
        // here can only come from the saved language.
        Start();
        screen = Run("Play.IntroOut", "wait 2");
        Assert.Contains("text_Down_SpinnerUpBtn: 스피너 강화", screen);
        Assert.Contains("text_Middle_BattleBtn: 전투 모드", screen);
    }

    [Fact]
    public void TheSoundSwitchedOffStaysOffAfterARestart()
    {
        StartPlaying();
        Assert.Contains("-SoundMgr", Run("Menu.Menu_Up_Option", "Menu.OptionBox 1"));

        // Checked twice: no sound object is shown on the way in, and both sound managers stay
        // inactive.
        Start();
        Assert.DoesNotContain("+SoundMgr", Run("Play.IntroOut", "wait 2"));
        Assert.False(Menu.seMgr.activeSelf);
        Assert.False(Menu.seMgr_Spinner.activeSelf);
    }

    [Fact]
    public void TheGooglePanelsLeaderboardButtonShowsTheBestScoreAfterAMerge()
    {
        StartPlaying(SavedSpinner(0, 0).Concat(SavedSpinner(1, 0)).Append(("SpinnerNowNum", (object)2)).ToArray());
        Drag(FieldSpinners()[0], FieldSpinners()[1]);
        // Output is redirected only around the two presses and restored in finally, so a failing
        // press cannot leave later tests writing into this StringWriter.
        var printed = new StringWriter();
        var console = Console.Out;
        Console.SetOut(printed);
        try { Run("Menu.Menu_Up_Google", "GoogleMgr.ShowLeaderboard"); }
        finally { Console.SetOut(console); }
        var board = GPGSIds.leaderboard_spinner_combined_count;
        // The expected line is built from the board id and the best score Social holds for it
        // after the merge above.
        Assert.Contains("Google Play:   " + board + " best " + Social.Scores[board], printed.ToString());
        // It is the panel's button: with the panel closed it cannot be pressed.
        Assert.Contains("(GoogleMgr.ShowLeaderboard: the button is off or hidden)", Run("Menu.Menu_Up_Google", "GoogleMgr.ShowLeaderboard"));
    }

    [Fact]
    public void TheBackKeyOnTheStageSelectReturnsToTheMainScreen()
    {
        StartPlaying();
        Run("Menu.Menu_Middle_Battle");
        var screen = Run("back");
        Assert.Contains("-ui_InGame_Battle_Select", screen);
        Assert.Contains("+ui_InGame_Combine", screen);
        Assert.Equal(0, Menu.gameScene);
    }
}
