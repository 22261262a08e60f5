using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A popped coin (tag CoinEffect) flies to its counter and pays in on arrival or when CoinSum() is
/// called. A coin pays goodNum plus coin_PlusNum percent (the bonus rounded down), twice for
/// "coin_2"; a "treasure" from the diamond box shows and saves the diamonds DiamondBoxBtn added.
/// </summary>
public class CoinEffect : MonoBehaviour
{
	public bool coinEfcGo;
	public int goodNum;

	Menu menu;

	void Awake ()
	{
		menu = GameObject.Find("Menu").GetComponent<Menu>();
	}

	void Update ()
	{
		if (coinEfcGo)
		{
			// UI positions are screen points, as in DiamondBoxBtn.
			Text counter = IsTreasure() ? menu.diamond_Text_NowNum : menu.coin_Text_NowNum;
			Vector3 target = Camera.main.ScreenToWorldPoint(counter.transform.position);
			target.z = transform.position.z;
			transform.position = Vector3.MoveTowards(transform.position, target, Time.deltaTime * 10);
			if (Vector3.Distance(transform.position, target) < 0.01f)
			{
				CoinSum();
			}
		}
	}

	bool IsTreasure()
	{
		return GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName == "treasure";
	}

	public void CoinSum()
	{
		if (!coinEfcGo)
			return;
		coinEfcGo = false;

		if (IsTreasure())
		{
			menu.diamond_Text_NowNum.text = menu.diamond_NowNum.ToString();
			PlayerPrefs.SetFloat("DiamondNowNum", menu.diamond_NowNum);
			PlayerPrefs.Save();
		}
		else
		{
			long payNum = goodNum + (long)(goodNum * menu.coin_PlusNum / 100f);
			if (GetComponent<Spine.Unity.SkeletonAnimation>().AnimationName == "coin_2")
			{
				payNum *= 2;
			}
			// The coin job pops coins worth 0 only to show them; they pay nothing.
			if (payNum > 0)
			{
				menu.coin_NowNum += payNum;
				menu.coin_Text_NowNum.text = menu.coin_NowNum.ToString();
				PlayerPrefs.SetFloat("CoinNowNum", menu.coin_NowNum);
				PlayerPrefs.Save();
			}
		}
		gameObject.SetActive(false);
	}
}
