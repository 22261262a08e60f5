using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// HP gauge above one enemy (tag EnemyHp). It follows its enemy and hides when the enemy is down,
/// since BackToCombine hides only the gauges of enemies still standing.
/// </summary>
public class EnemyHpGage : MonoBehaviour
{
	public GameObject enemyPatner;
	public float enemyHpNum, enemyHpNumTemp;
	public Image hpBarImage;

	void Update ()
	{
		if (enemyPatner == null)
			return;

		if (!enemyPatner.activeSelf)
		{
			gameObject.SetActive(false);
			return;
		}
		transform.position = enemyPatner.transform.position + new Vector3(0, 0.6f, 0);
	}

	public void EnemyHpBarReset()
	{
		hpBarImage.fillAmount = 1;
	}

	// enemyHpNumTemp holds the full HP, so the bar shows what is left.
	public void EnemyHpBarDecrease()
	{
		hpBarImage.fillAmount = enemyHpNum / enemyHpNumTemp;
	}
}
