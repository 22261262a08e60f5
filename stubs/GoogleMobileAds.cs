// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): an ad loads at once and shows as a printed line.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition { Top }

	public class BannerView
	{
		// Whether the latest banner is on screen (read by tests).
		public static bool Visible { get; private set; }

		bool loaded;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { Visible = false; }

		public void LoadAd(AdRequest request) { loaded = true; Console.WriteLine("Ads: banner loaded"); }

		public void Show()
		{
			if (!loaded) return;
			Visible = true;
			Console.WriteLine("Ads: banner shown");
		}

		public void Hide()
		{
			Visible = false;
			Console.WriteLine("Ads: banner hidden");
		}
	}

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request) { loaded = true; }

		public bool IsLoaded() { return loaded; }

		// An interstitial shows once.
		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Console.WriteLine("Ads: interstitial shown");
		}

		public void Destroy() { loaded = false; }
	}
}
