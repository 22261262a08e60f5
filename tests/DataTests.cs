/*
 * Checks the game's data tables without playing. Load resets the engine, adds an AdjustDataMng and
 * loads the scene so that its Awake reads the tables, then switches the language to English. The
 * tests cover UI text in two languages, spinner, enemy and stage rows, and how CSVReader handles
 * quoted commas and encoded line breaks.
 */
using UnityEngine;
using Xunit;

// The four tables, loaded through AdjustDataMng as its Awake does at scene load.
public class DataTests
{
    static AdjustDataMng Load()
    {
        Engine.Reset();
        new GameObject("AdjustDataMng").AddComponent<AdjustDataMng>();
        Engine.LoadScene();
        LanguageMng.strLangCode = "English";
        return AdjustDataMng.Instance;
    }

    [Fact]
    public void TablesLoadAndReadInTwoLanguages()
    {
        var data = Load();
        Assert.Equal("Free", data.UIName(28));
        LanguageMng.strLangCode = "Korean";
        Assert.Equal("무료", data.UIName(28));

        var spinner = data.GetSpinnerInfo(1);
        Assert.Equal("Twin Blade", spinner.spinnerName);
        Assert.Equal(new[] { 14, 3, 100, 70, 64, 32 }, new[] { spinner.spinnerAtk, spinner.spinnerAtkCount, spinner.spinnerStrengthen,
            spinner.spinnerPrice, spinner.spinnerSpeed, spinner.spinnerAcceleration });

        // GetEnemyInfo reads the same HP column as EnemyHp.
        var enemy = data.GetEnemyInfo(1);
        Assert.Equal(("Dusty Top", 20, 13, 2), (enemy.enemyName, enemy.enemyHp, enemy.enemyCoin, enemy.enemyStage));
        Assert.Equal(data.EnemyHp(1), enemy.enemyHp);

        // Stage 10 (row 9): three enemies, the boss first.
        Assert.Equal((3, 4, 3, 3, 0), (data.EnemyCount(9), data.EnemySlot01(9), data.EnemySlot02(9), data.EnemySlot03(9), data.EnemySlot04(9)));
    }

    [Fact]
    public void QuotedCellsKeepTheirCommasAndLineBreaksBecomeNewlines()
    {
        var rows = CSVReader.Read("Language_Data");
        // The header has 12 columns, so the comma inside row 154's quoted English cell did not
        // split it into an extra cell.
        Assert.Equal(12, rows[0].Count);
        Assert.Contains(",", (string)rows[154]["English"]);
        var text = Load().UIName(150);
        Assert.Contains("\n", text);
        Assert.DoesNotContain("&#10;", text);
    }
}
