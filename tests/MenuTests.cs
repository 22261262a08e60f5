using Xunit;

// The menus: options (language, sound) and the Android back key as Menu.Update routes it.
public class MenuTests : GameTest
{
    [Fact]
    public void ALanguageSwitchChangesTheTextsAndSurvivesARestart()
    {
        StartPlaying();
        Assert.Equal("Spinner Upgrade", Scene.TextOf("text_Down_SpinnerUpBtn"));
        var screen = Run("Menu.Menu_Up_Option", "Menu.OptionBox 5", "Menu.LanguageSelect 12");
        Assert.Contains("text_Down_SpinnerUpBtn: 스피너 강화", screen);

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

        Start();
        Assert.DoesNotContain("+SoundMgr", Run("Play.IntroOut", "wait 2"));
        Assert.False(Menu.seMgr.activeSelf);
        Assert.False(Menu.seMgr_Spinner.activeSelf);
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
