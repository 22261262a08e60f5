/*
 * Tests of billing, the banner and the version check through UnityBinder, BannerView and Social.
 * Purchases stay pending in UnityBinder until a test approves one by its product number.
 * StoreVersion and AppVersion are static, set before Start, and decide whether the update popup
 * opens.
 */
using AppPlugin;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// The outside services: billing behind the cash shop, the banner, the version check.
public class ServiceTests : GameTest
{
    [Fact]
    public void AnUnpaidPurchaseGrantsNothingNotEvenAfterARestartOrByCommand()
    {
        StartPlaying();
        Run("Menu.Menu_Up_CashShop", "UpGrade.CashShop_Diamond100", "UpGrade.CashShop_AdsSkip", "wait 1");
        // Each press queues its product number in order, 4 for the diamond pack and 1 for the ad
        // removal, and pays nothing until approved.
        Assert.Equal(new[] { 4, 1 }, UnityBinder.Pending);
        Assert.Equal(0, Menu.diamond_NowNum);
        Assert.False(UpGrade.purchasePopUp.activeSelf);
        Assert.True(BannerView.Visible);

        // The completion callback named directly as a command is refused with "? no button", so it
        // cannot grant the purchase.
        Assert.StartsWith("? no button", Run("PluginManager.PaymentComplite In04")[0]);
        StartPlaying();
        // After a restart the unapproved requests are gone rather than replayed, and the banner is
        // still visible.
        Assert.Empty(UnityBinder.Pending);
        Assert.Equal(0, Menu.diamond_NowNum);
        Assert.True(BannerView.Visible);
    }

    [Fact]
    public void AnApprovedPackageGrantsItsDiamondsOnceAndSavesThem()
    {
        StartPlaying();
        Run("Menu.Menu_Up_CashShop", "UpGrade.CashShop_DiamondPackage");
        // ApprovePendingForTest returns true only when a request for that product was pending;
        // approval grants the 6000 diamonds at once.
        Assert.True(UnityBinder.ApprovePendingForTest(2));
        Assert.Equal(6000, Menu.diamond_NowNum);
        // The purchase popup appears only after a short wait, not inside the approval call.
        Assert.Contains("+purchasePopUp", Run("wait 0.1"));
        Assert.Contains("-purchasePopUp", Run("UpGrade.PurchasePopUpOut"));

        // The second approval finds nothing pending and returns false, so the package is granted
        // only once; its button stays off after a restart.
        Assert.False(UnityBinder.ApprovePendingForTest(2));
        Assert.Contains("(UpGrade.CashShop_DiamondPackage: the button is off or hidden)", Run("UpGrade.CashShop_DiamondPackage"));
        StartPlaying();
        Assert.Equal("6000", Scene.TextOf("diamond_Text_NowNum"));
        Assert.Contains("(UpGrade.CashShop_DiamondPackage: the button is off or hidden)", Run("Menu.Menu_Up_CashShop", "UpGrade.CashShop_DiamondPackage"));
    }

    [Fact]
    public void AnApprovedAdRemovalHidesTheBannerForGood()
    {
        StartPlaying();
        Run("Menu.Menu_Up_CashShop", "UpGrade.CashShop_AdsSkip");
        UnityBinder.ApprovePendingForTest(1);
        Assert.False(BannerView.Visible);
        StartPlaying();
        Assert.False(BannerView.Visible);
    }

    [Fact]
    public void TheVersionCheckShowsTheUpdatePopupOnlyForANewerStoreVersion()
    {
        // The finally block restores both static versions so later tests start with no store
        // version and app version 1.0.0.
        try
        {
            UnityBinder.StoreVersion = "1.0.1";
            var screen = Start();
            Assert.Contains("+popUp", screen);
            Assert.Contains("updateMsg: " + AdjustDataMng.Instance.UIName(186).Replace("\n", " "), screen);
            Assert.Contains("updateBtn: " + AdjustDataMng.Instance.UIName(177), screen);
            // The update popup stops time by setting timeScale to 0.
            Assert.Equal(0, Time.timeScale);

            UnityBinder.StoreVersion = "0.9.0";
            Assert.DoesNotContain("+popUp", Start());
            // A null store version counts as no update, and time runs at 1 again.
            UnityBinder.StoreVersion = null;
            Assert.DoesNotContain("+popUp", Start());
            Assert.Equal(1, Time.timeScale);

            // Versions compare part by part: 1.10.0 is newer than 1.9.0.
            UnityBinder.AppVersion = "1.9.0";
            UnityBinder.StoreVersion = "1.10.0";
            Assert.Contains("+popUp", Start());
        }
        finally { UnityBinder.StoreVersion = null; UnityBinder.AppVersion = "1.0.0"; }
    }
}
