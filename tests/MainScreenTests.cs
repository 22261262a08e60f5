using System.Linq;
using UnityEngine;
using Xunit;

// The main screen: making spinners with the get button and merging two of a kind by dragging one
// onto the other (SpinnerTouch, then Spinner.OnTriggerStay2D through the trigger contacts).
public class MainScreenTests : GameTest
{
    static int Type(GameObject go) => go.GetComponent<Spinner>().spinnerType;

    [Fact]
    public void TwoSpinnersDraggedTogetherLeaveOneSavedSpinnerOfTypeOne()
    {
        Start();
        Run("Play.IntroOut", "wait 2", "Menu.GetSpinnerBtn", "wait 3", "Menu.GetSpinnerBtn", "wait 3");
        var two = FieldSpinners();
        Assert.Equal(2, two.Count);

        var screen = Drag(two[0], two[1]);
        Assert.Contains("+PopUp_NewSpinner", screen);
        Assert.Contains("newSpinnerName: " + AdjustDataMng.Instance.SpinnerName(1), screen);
        Assert.Contains("spinner_Text_NowNum: 1 / 5", screen);
        Assert.Equal(1, Type(Assert.Single(FieldSpinners())));
        Assert.Equal(3, Menu.tutoNum); // the tutorial moves on to the coin job

        Start();
        Assert.Equal(1, Type(Assert.Single(FieldSpinners())));
    }

    [Fact]
    public void TheLastChargeStopsTheButtonAndAFullFieldShowsTheNotice()
    {
        StartPlaying();
        var screen = Run(Enumerable.Repeat("Menu.GetSpinnerBtn", 6).ToArray());
        Assert.Contains("spinner_Text_ChargeNum: " + AdjustDataMng.Instance.UIName(4) + " (0/5)", screen);
        Assert.Contains("(Menu.GetSpinnerBtn: the button is off or hidden)", screen);
        Assert.Equal(5, FieldSpinners().Count);

        // A merge frees a slot, but with no charge left + makes nothing; the charge back 7 s later does.
        Run("wait 2");
        Drag(FieldSpinners()[0], FieldSpinners()[1]);
        Run("Menu.GetSpinnerBtn");
        Assert.Equal("4 / 5", Scene.TextOf("spinner_Text_NowNum"));
        Assert.False(Menu.spinner_GetBtn.enabled);
        Run("wait 7", "Menu.GetSpinnerBtn");
        Assert.Equal(5, FieldSpinners().Count);

        // A charge back while every slot is full leaves the button off until a merge frees a slot;
        // on a full field with a charge left, + shows the notice and makes no spinner.
        Assert.Contains("(Menu.GetSpinnerBtn: the button is off or hidden)", Run("wait 7", "Menu.GetSpinnerBtn"));
        var zeros = FieldSpinners().Where(s => Type(s) == 0).ToList();
        Run("Menu.ClosePopUp");
        Drag(zeros[0], zeros[1]);
        screen = Run("wait 7", "Menu.GetSpinnerBtn", "Menu.GetSpinnerBtn");
        Assert.Contains("ui_NoticePopUp/Text: " + AdjustDataMng.Instance.UIName(170), screen);
        Assert.Equal(5, FieldSpinners().Count);
    }

    [Fact]
    public void ADragOntoASpinnerOfAnotherTypeMergesNothing()
    {
        StartPlaying(SavedSpinner(0, 0).Concat(SavedSpinner(1, 1)).Append(("SpinnerNowNum", (object)2)).ToArray());
        var two = FieldSpinners();

        var screen = Drag(two[0], two[1]);
        Assert.Equal(Scene.ScreenPoint(two[1]), Scene.ScreenPoint(two[0])); // it lies on the other
        Assert.DoesNotContain("+PopUp_NewSpinner", screen);
        Assert.Equal(new[] { 0, 1 }, FieldSpinners().Select(Type).OrderBy(t => t));
        Assert.Equal("2 / 5", Scene.TextOf("spinner_Text_NowNum"));
    }
}
