/*
 * Moves one pooled enemy: EnemyOn slides it quickly to creatPos, and when that move ends it is
 * marked ready. While the menu's gameScene is 3, Update clamps the target to the play area and
 * spins the enemy. Ready enemies that overlap push their targets apart and move again. Hits copy
 * enemyHp to the attached gauge and show damage text through ObjPool, and EnemyReset returns the
 * enemy to its start and deactivates it for reuse.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Battle : MonoBehaviour
{
	Menu menu;
	ObjPool objPool;

	public GameObject thisHpGage;

	/// <summary>
	/// Spawn point; EnemyReset puts both the position and the target back here.
	/// </summary>
	public Vector3 originalPos;//이동할 위치
	public Vector3 creatPos;//이동할 위치
	public float rotation;
	public bool ready;
	
	public float enemyHp;
	public int enemyCoin;

	void Start ()
	{
		originalPos = new Vector3(0f, 106.15f, 106.15f);
		menu = GameObject.Find("Menu").GetComponent<Menu>();
		objPool = GameObject.Find("ObjPool").GetComponent<ObjPool>();
	}

	public void EnemyOn()
	{
		StartCoroutine("MoveEnemy");
	}

	/// <summary>
	/// Moves at 500 units per second and stops after 51 steps of at least 0.01 s each; stopping by
	/// name ends every MoveEnemy started by name on this component.
	/// </summary>
	IEnumerator MoveEnemy()
	{
		int stopNum = 0;
		while(true)
		{
			transform.position = Vector3.MoveTowards(transform.position,creatPos, Time.deltaTime*500);

			stopNum++;
			if(stopNum > 50)
			{
				ready = true;
				StopCoroutine("MoveEnemy");
				break;
			}
			yield return new WaitForSeconds(0.01f);
		}
	}

	/// <summary>
	/// The gauge reads the current hp from enemyHp, so enemyHp must already hold the new value when
	/// this is called.
	/// </summary>
	public void HpGageOn(float damageValue, bool criOnValue)
	{	
		thisHpGage.GetComponent<EnemyHpGage>().enemyHpNum = enemyHp;
		thisHpGage.GetComponent<EnemyHpGage>().EnemyHpBarDecrease();

		objPool.EnemyDamageTextPop(gameObject ,damageValue, criOnValue);
	}


	void Update ()
	{
		if(menu.gameScene == 3)
		{
			// Keeps the target inside x from -2.34 to 2.34 and y from 100.6 to 104.4, so
			// separation pushes cannot move an enemy off the field.
			if(creatPos.x >= 2.35f)
			{
				creatPos.x = 2.34f;
			}
			if(creatPos.x <= -2.35)
			{
				creatPos.x = -2.34f;
			}

			if(creatPos.y >= 104.5f)
			{
				creatPos.y = 104.4f;
			}
			if(creatPos.y <= 100.5)
			{
				creatPos.y = 100.6f;
			}

			// Sets z equal to y, so enemies lower on screen have a smaller z.
			transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.y);
			// 10 times deltaTime times 50 gives 500 degrees per second of spin.
			rotation = rotation +10*(Time.deltaTime*50);
			transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y,rotation);
		}
	}

	/// <summary>
	/// A slow move at 2 units per second toward the given point, running 501 steps of about 0.01 s.
	/// </summary>
	IEnumerator EnemyMove(Vector3 movePosValue)
	{
		int moveTime = 0;
		creatPos = movePosValue;
		while(true)
		{
			transform.position = Vector3.MoveTowards(transform.position,creatPos, Time.deltaTime*2f);
			if(moveTime == 500)
			{
				StopCoroutine("EnemyMove");
				break;
			}
			moveTime++;
			yield return new WaitForSeconds(0.01f);
		}
	}
	
	/// <summary>
	/// Moves this enemy's target 0.5 away from the other enemy on each axis, then moves again; it
	/// only acts once the entry move has set ready.
	/// </summary>
	void OnTriggerStay2D(Collider2D collider)//적사이의 거리를 벌리기 위해
	{
		if(ready == true &&collider.tag == "Enemy")
		{
			if(collider.transform.position.x < transform.position.x)
			{
				creatPos.x += 0.5f;
			}
			else
			{
				creatPos.x += -0.5f;
			}

			if(collider.transform.position.y < transform.position.y)
			{
				creatPos.y += 0.5f;
			}
			else
			{
				creatPos.y += -0.5f;
			}
			StartCoroutine("MoveEnemy");
		}
	}

	/// <summary>
	/// Clearing ready stops overlap pushes until the next entry move finishes, and deactivation
	/// leaves the object free to be reused.
	/// </summary>
	public void EnemyReset()
	{
		creatPos = originalPos;
		transform.position = originalPos;
		ready = false;
		this.gameObject.SetActive(false);
	}
}
