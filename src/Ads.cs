/*
 * Runs a top banner and an interstitial ad through Google Mobile Ads, and hides the banner for
 * good once the stored ad-removal purchase flag is set. Start begins a 60-second cooldown, loads
 * both ads and shows the banner. FrontAdsCheck then shows an interstitial on a random roll, only
 * after the cooldown and only when ads are not removed. Each display restarts the cooldown.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class Ads : MonoBehaviour 
{
	BannerView bannerView;
    InterstitialAd interstitial;
	bool show;
	public Menu menu;
	int adsType;
	bool adsOut;
	bool adsTime;

	public void AdsOut()//광고제거
	{
		adsOut = true;
		bannerView.Hide();
	}
	
	/// <summary>
	/// Random.Range with ints excludes the upper bound, so rand is 1 to 9; with randomValue 4 the
	/// ad shows on 1, 2 or 3, a 3 in 9 chance.
	/// </summary>
	public void FrontAdsCheck(int randomValue)//전면광고 확률 체크
	{
		if(adsTime == true && adsOut == false)//광고제거를 해놓지 않았을경우에만
		{
			int rand = Random.Range (1,10);

			if(rand < randomValue)//나오는 경우
			{
				Show_Interstitial();	
			}
		}
	}

	public void AdsTimeStart()
	{
		adsTime = false;
		StartCoroutine(AdsCheck());
	}

	/// <summary>
	/// Clears adsTime at once in AdsTimeStart and sets it again after 60 seconds, which gates
	/// FrontAdsCheck.
	/// </summary>
	IEnumerator AdsCheck() //광고쿨타임 60초
	{
		yield return new WaitForSeconds(60f);//60초후
		adsTime = true;
	}


	void Start()
	{
		AdsTimeStart();
		interstitial = new InterstitialAd("ca-app-pub-0000000000000000/0000000000");
		
		bannerView = new BannerView("ca-app-pub-0000000000000000/1111111111", AdSize.SmartBanner, AdPosition.Top);
		AdRequest request = new AdRequest.Builder().Build();
		
		// 전면 광고를 로드합니다.
		interstitial.LoadAd(request);
		bannerView.LoadAd(request);
		if(PlayerPrefs.GetInt("CashShop_AdsOut_BuyOK",0) == 1)
		{
			AdsOut();//광고 제거 아이템을 구매했을경우에는 광고를 띄우지 않는다.
		}
		else
		{
			Show_Banner();
		}
	}

	public void Show_Banner()
	{
		bannerView.Show();
	}
	
	public void Hide_Banner()
	{
		bannerView.Hide();
	}

	/// <summary>
	/// The cooldown restarts only when an ad is actually shown, but the interstitial is destroyed
	/// and a new one requested in either case, so the next call has a fresh ad loading.
	/// </summary>
	public void Show_Interstitial()
	{

		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		    AdsTimeStart();
		}
		interstitial.Destroy();
		interstitial = new InterstitialAd("ca-app-pub-0000000000000000/0000000000");
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}
}
