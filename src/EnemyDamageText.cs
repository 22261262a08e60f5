using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Damage number of one hit: rises from its enemy for half a second, then hides. A critical hit is
/// marked and coloured.
/// </summary>
public class EnemyDamageText : MonoBehaviour
{
	public GameObject enemyPatner;

	public void DamageInput(float damageValue, bool criOnValue)
	{
		Text damageText = GetComponentInChildren<Text>();
		if (criOnValue)
		{
			damageText.text = "Critical!\n" + damageValue.ToString("0");
			damageText.color = new Color(1, 0.2f, 0.2f, 1);
		}
		else
		{
			damageText.text = damageValue.ToString("0");
			damageText.color = new Color(1, 1, 1, 1);
		}
	}

	IEnumerator TextScrollTime()
	{
		// The start is taken at once: a killed enemy is parked right after its hit.
		Vector3 startPos = enemyPatner.transform.position;
		for (float time = 0; time < 0.5f; time += Time.deltaTime)
		{
			transform.position = new Vector3(startPos.x, startPos.y + 0.5f + time * 2, startPos.z);
			yield return null;
		}
		gameObject.SetActive(false);
	}
}
