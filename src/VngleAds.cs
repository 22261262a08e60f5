using UnityEngine;
using RewardedVideo;

/// <summary>
/// Rewarded videos: ShowVideoVangle(kind) plays one and, once it was watched to the end, pays what
/// the kind stands for: 0 the diamond reward, 1 coin double, 2 a result's coins again.
/// </summary>
public class VngleAds : MonoBehaviour
{
	public static VngleAds Instance;

	static readonly string[] placements = { "diamond_reward", "coin_double", "double_result" };

	Menu menu;

	void Awake ()
	{
		Instance = this;
	}

	void Start ()
	{
		menu = GameObject.Find("Menu").GetComponent<Menu>();
	}

	public void ShowVideoVangle(int kind)
	{
		VideoAds.Play(placements[kind], (bool watched) =>
		{
			if (!watched)
				return;
			if (kind == 0)
				menu.upGrade.DiamondAdsEnd();
			else if (kind == 1)
				menu.upGrade.BattleUp_CoinDoubleAdsEnd();
			else
				menu.AdsDoubleCoinEnd();
		});
	}
}
