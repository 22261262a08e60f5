/*
 * Plays battle stages end to end on the shared GameTest harness. Each test writes a save with
 * chosen spinners and bonuses and enters stage 1 from the stage select. It then drives frames with
 * wait commands, taps or direct Engine.Frame calls. Results are read from game fields (Menu,
 * ObjPool, Battle, Spinner) and from on-screen texts through Scene.TextOf. The harness seeds
 * Random with 1, so each run gives the same outcomes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleTests : GameTest
{
    // Starts on the main screen with spinners of these types on the field, plus the saved extras,
    // and enters stage 1 from the stage select.
    void EnterStage1(int[] types, params (string, object)[] extras)
    {
        // Each type's array index becomes its slot, so { 3, 3, 3 } saves slots 0 to 2 as type 3
        // and sets SpinnerNowNum to 3; the extras are appended after the spinner keys.
        var saved = types.SelectMany((type, slot) => SavedSpinner(slot, type)).Concat(extras)
            .Append(("SpinnerNowNum", (object)types.Length)).ToArray();
        StartPlaying(saved);
        Run("Menu.Menu_Middle_Battle", "Menu.Menu_MIddle_Battle_In 1");
    }

    // Frames go on, half a second at a time, until the condition holds (or a minute has passed).
    void WaitUntil(System.Func<bool> done)
    {
        // Stops after 120 half-second waits (60 s); if the condition is still false then, the test
        // carries on and its asserts report the failure.
        for (int i = 0; i < 120 && !done(); i++) Run("wait 0.5");
    }

    /// <summary>
    /// Only active objects count, so enemies that are pooled or hidden are left out.
    /// </summary>
    static Battle[] Enemies() =>
        Engine.AllObjects.Where(go => go.activeInHierarchy).Select(go => go.GetComponent<Battle>()).Where(b => b != null).ToArray();

    [Fact]
    public void Stage1PaysItsEnemiesCoinsWithTheCoinBonusAndAdvances()
    {
        EnterStage1(new[] { 3, 3, 3 }, ("CoinUp", 10f));
        var coins = Enemies().Select(e => e.enemyCoin).ToArray();
        Assert.Equal(AdjustDataMng.Instance.EnemyCount(0), coins.Length);
        WaitUntil(() => Menu.stageNum == 2);
        // Each enemy pays its coin plus CoinUp percent, truncated: a coin of 13 with CoinUp 10
        // pays 13 + (long)1.3 = 14.
        long paid = coins.Sum(c => c + (long)(c * 10 / 100f));
        Assert.Equal(paid, Menu.coin_NowNum);
        Assert.Equal(paid.ToString(), Scene.TextOf("coin_Text_NowNum"));
        Assert.Equal("2", Scene.TextOf("stage_StageNum"));
        Assert.Equal(coins.Length, Menu.battleDestroyNum);
    }

    [Fact]
    public void WithAutoBattleOffOnlyATapLaunchesASpinner()
    {
        EnterStage1(new[] { 0 });
        float fullHp = Enemies().Sum(e => e.enemyHp);
        // After AutoBattleBtn 2, five seconds with no touch must leave the enemies' summed HP
        // exactly as it was.
        Run("Menu.AutoBattleBtn 2", "wait 5");
        Assert.Equal(fullHp, Enemies().Sum(e => e.enemyHp));
        Vector2 at = Scene.ScreenPoint(FieldSpinners().Single());
        Run($"tap {at.x} {at.y}", "wait 2");
        Assert.True(Enemies().Sum(e => e.enemyHp) < fullHp);
    }

    [Fact]
    public void BoughtSpinnerSpeedSurvivesARestartAndSpeedsTheLaunchUp()
    {
        StartPlaying();
        for (int i = 0; i < 25; i++) Run("UpGrade.RelicsUp_SpinnerSpeedUp");
        EnterStage1(new[] { 0 });
        // The 25 purchases were saved before the restart that EnterStage1 performs, so this value
        // comes back from the save.
        Assert.Equal(50, ObjPool.moveSpeedUp);
        Run("Menu.AutoBattleBtn 2");
        var spinner = FieldSpinners().Single();
        Vector2 at = Scene.ScreenPoint(spinner);
        Input.SimulateTouch(TouchPhase.Began, at);
        Engine.Frame();
        // The first frame after the touch sets targetPos, so sampling the position between two
        // frames makes the second frame's movement exactly one homing step.
        Vector2 from = spinner.transform.position, step = spinner.GetComponent<Spinner>().targetPos;
        Engine.Frame();
        // A homing step is targetPos / (25 - 5 x 50 %), longer than the unbought 1/25.
        Assert.Equal(step.magnitude / 22.5f, ((Vector2)spinner.transform.position - from).magnitude, 3);
    }

    [Fact]
    public void ClearingStage10OpensTheSecondStageEntry()
    {
        EnterStage1(new[] { 35, 35, 35, 35, 35 }, ("AutoBattleDown", 90f));
        // Before stage 10 is cleared, its entry must still be locked; Run returns the harness's
        // message for a hidden or disabled button.
        Assert.Contains("(Menu.Menu_MIddle_Battle_In 10: the button is off or hidden)", Run("Menu.Menu_MIddle_Battle_In 10"));
        WaitUntil(() => Menu.stageNum > 10);
        Assert.Equal(1, PlayerPrefs.GetInt("ClearStage2"));
        Run("Menu.Pause", "Play.Main", "Menu.Menu_Middle_Battle"); // the pause menu's main button
        Assert.Equal(AdjustDataMng.Instance.EnemyCharacterName(1), Scene.TextOf("Stage 2/StageName"));
        Run("Menu.Menu_MIddle_Battle_In 10");
        Assert.Equal("11", Scene.TextOf("stage_StageNum"));
    }

    [Fact]
    public void SpentSpinnersShowTheDefeatResultAndBackRestoresThem()
    {
        EnterStage1(new[] { 0 });
        // The result text reads null until the result panel shows, which happens once the single
        // type-0 spinner is spent.
        WaitUntil(() => Scene.TextOf("battleDestroyText") != null);
        Assert.Equal("1", Scene.TextOf("battleDestroyText"));
        Assert.Equal(AdjustDataMng.Instance.EnemyCoin(0).ToString(), Scene.TextOf("battleCoinText"));
        Assert.Equal("0", Scene.TextOf("stage_PlayerNum"));
        Run("Menu.UI_Clear_Back");
        Assert.True(Menu.ui_InGame_Combine.activeInHierarchy);
        var spinner = FieldSpinners().Single().GetComponent<Spinner>();
        Assert.True(spinner.ready && !spinner.battle);
        Assert.Equal(spinner.spinnerAtkCountTemp, spinner.spinnerAtkCount);
    }
}
