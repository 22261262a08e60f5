/*
 * Controls one spinning top. Start looks up the Menu and ObjPool objects that every later method
 * reads. CreatOn runs two coroutines that slide the top to creatPos and spin it up, and either one
 * sets ready when it ends. Update keeps tops inside a box in scenes up to 1 or from 5, and moves
 * them through battle in scene 3. Trigger callbacks deal damage to enemies, bounce or re-aim the
 * top, and merge two matching ready tops into one of a higher type through Update_SpinnrerType.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Spinner : MonoBehaviour {

	Menu menu;
	ObjPool objPool;
	Vector3 rePos;
	public Vector3 originalPos, spinnerPos;
	public Vector3 targetPosTemp, creatPos, colliderPos;
	Vector3 startPos, endPos;
	public Vector3 targetPos;
	public float rotation, speed;
	public int spinnerLevel, spinnerNumber;
	public float spinnerAtk;
	public int spinnerAtkCount, spinnerAtkCountTemp;
	public int spinnerStrengthen, spinnerPrice, spinnerSpeed, spinnerAcceleration , spinnerType;
	public int posSlot;

	public bool ready, combine, battle, battleMove;
	public GameObject enemy;
	public float tmpDist;

	bool criOn;

	/// <summary>
	/// Menu and ObjPool are found by object name. Update and both trigger callbacks use them
	/// without checks, so both objects must exist before the first frame.
	/// </summary>
	void Start () {
		originalPos = new Vector3 (0, 98, 98);
		menu = GameObject.Find("Menu").GetComponent<Menu> ();
		objPool = GameObject.Find("ObjPool").GetComponent<ObjPool> ();

		speed = 1;
	}

	public void CreatOn(){
		
		StartCoroutine("MoveCreat");

		StartCoroutine("SpinnerRotation");
	}

	/// <summary>
	/// Runs 61 steps, each waiting at least 0.01 s, and moves up to 200 units a second toward
	/// creatPos. It then sets ready whether or not the top has arrived.
	/// </summary>
	IEnumerator MoveCreat(){
		int stopNum = 0;
		while (true) 
		{
			transform.position = Vector3.MoveTowards (transform.position, creatPos, Time.deltaTime*200);
			stopNum++;

			if (stopNum > 60) {
				ready = true;
				StopCoroutine ("MoveCreat");
				break;
			}

			yield return new WaitForSeconds (0.01f);
		}
	}

	/// <summary>
	/// Each step adds spinnerSpeed * deltaTime * 50 degrees. It stops once the step count passes
	/// spinnerAcceleration * 0.3: acceleration 20 gives a limit of 6, so it stops after 7 steps,
	/// and acceleration 0 stops it after one step.
	/// </summary>
	IEnumerator SpinnerRotation(){
		int stopNum2 = 0;
		while (true) 
		{	
			rotation = rotation + spinnerSpeed * (Time.deltaTime * 50);
			transform.rotation = Quaternion.Euler (transform.rotation.x, transform.rotation.y, rotation);
			stopNum2++;
			if (stopNum2 > spinnerAcceleration * 0.3f) {
				ready = true;
				StopCoroutine ("SpinnerRotation");
				break;
			}
			yield return new WaitForSeconds (0.01f);
		}
	}

	void Update () {

		// Outside battle, creatPos is kept within x -1.75..2.5 and y 98.2..104.5. The live
		// position is kept within x ±2.5 and y up to 105, and a y at or below 98.2 is lifted to
		// 98.4.
		if (menu.gameScene <= 1 || menu.gameScene >= 5) {
			if (creatPos.x >= 2.5f) {
				creatPos.x = 2.5f;
			}
			if (creatPos.x <= -1.75) {
				creatPos.x = -1.75f;
			}
			if (creatPos.y >= 104.5f) {
				creatPos.y = 104.5f;
			}
			if (creatPos.y <= 98.2) {
				creatPos.y = 98.2f;
			}

			rePos = transform.position;
			if (rePos.x >= 2.5f) {
				rePos.x = 2.5f;
			}
			if (rePos.x <= -2.5f) {
				rePos.x = -2.5f;
			}
			if (rePos.y >= 105f) {
				rePos.y = 105;
			}
			if (rePos.y <= 98.2) {
				rePos.y = 98.4f;
			}
			transform.position = rePos;
		}
			
		else if (menu.gameScene == 3) {
			
			// These steps are per frame, not scaled by time, and any timeScale other than 1
			// freezes movement. While not ready, the top covers the targetPos offset in about 25
			// frames, or 24 when moveSpeedUp is 20.
			if (battleMove && ready && Time.timeScale == 1f) {
				// Once launched, each frame adds a fraction of the stored direction. Speed-up
				// shortens the divisor: moveSpeedUp 20 gives a divisor of 4 instead of 5.
				transform.position += targetPosTemp / (5 - 5 * (objPool.moveSpeedUp * 0.01f));
			} else if (battleMove && !ready && Time.timeScale == 1f) {
				transform.position += targetPos / (25 - 5 * (objPool.moveSpeedUp * 0.01f));
				rotation = rotation + 50 * (Time.deltaTime * 50);
				transform.rotation = Quaternion.Euler (transform.rotation.x, transform.rotation.y, rotation);
			}


			// Bounds are x beyond ±2.9, y at or above 110, or y at or below -5. A ready top that
			// leaves them stops and returns to spinnerPos. A top that is not ready and still has
			// attacks goes to (0, 100, 0) and re-aims.
			if (menu.enemyWait == false && ready) {
				if (transform.position.x >= 2.9f | transform.position.x <= -2.9f | transform.position.y >= 110f | transform.position.y <= -5f) {
					battleMove = false;
					ready = true;
					transform.position = spinnerPos;
				}
			}
			else if (menu.enemyWait == false && spinnerAtkCount > 0) {
				if (transform.position.x >= 2.9f | transform.position.x <= -2.9f | transform.position.y >= 110f | transform.position.y <= -5f) {

					transform.position = new Vector3 (0, 100, 0);
					SearchEnemy ();
				}
			}
		}
		
		// Copies y into z, so depth follows vertical position in every scene.
		transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.y);

	}
		
	void CombineEnd(){
		combine = false;
	}

	void OnTriggerEnter2D(Collider2D collider){
		if (collider.tag == "Enemy")
		{

			// Sets the enemy's knockback point 0.5 further away from the top on each axis. With
			// the enemy at x 1 and the top at x 0, the point is x 1.5.
			colliderPos = collider.transform.position;
			if (collider.transform.position.x > transform.position.x) {
				colliderPos.x += 0.5f;
			} else { 
				colliderPos.x -= 0.5f;
			}
			if (collider.transform.position.y > transform.position.y) {
				colliderPos.y += 0.5f;
			} else {
				colliderPos.y -= 0.5f;
			}

			// The running EnemyMove is stopped first so that two knockback moves never overlap.
			collider.GetComponent<Battle>().StopCoroutine ("EnemyMove");
			if (collider.gameObject.activeSelf) {
				collider.GetComponent<Battle> ().StartCoroutine ("EnemyMove", colliderPos);
			}
			
			// This class only sets soundOn and never clears it, so while it stays true these hits
			// play no further sound.
			if (objPool.soundOn == false) {				
				objPool.soundOn = true;
				SoundMgr.inst.ShotSound (7);
			}

			objPool.BombEfcPop (collider.transform.position);
			if (ready) {
				ready = false;
				battleMove = true;
			}

			// damage = atk * (1 + atkUpNum / 100). With atk 10 and atkUpNum 30 this gives 13, and
			// a critical hit with criticalDamageNum 50 raises it to 19.5.
			float damage = spinnerAtk * (objPool.atkUpNum * 0.01f);
			damage += spinnerAtk;

			if (objPool.criticalOnNum > 0) {
				
				// The integer overload returns 1 to 99, so criticalOnNum 99 or more always crits.
				// When criticalOnNum is 0, criOn keeps its value from the previous hit.
				if (UnityEngine.Random.Range (1, 100) <= objPool.criticalOnNum) {
				
					float critBonus = damage * (objPool.criticalDamageNum * 0.01f);
					damage += critBonus;
					criOn = true;
				
				} else {
					
					criOn = false;
				}
			}

			// HP only goes down while it is positive, so a dead enemy is not pushed further below
			// zero.
			if(collider.GetComponent<Battle> ().enemyHp > 0)
				collider.GetComponent<Battle>().enemyHp = collider.GetComponent<Battle>().enemyHp - damage;

			collider.GetComponent<Battle> ().HpGageOn (damage, criOn);
			// Hits only count while attacks remain. A kill pays the enemy's coins, disables its
			// collider, updates the kill counters and saves them to PlayerPrefs while the stage
			// enemy count is above zero, then aims at the nearest enemy.
			if (spinnerAtkCount > 0) {
				spinnerAtkCount--;
				if (collider.GetComponent<Battle> ().enemyHp <= 0) {
					
					menu.BattleCoin (collider.GetComponent<Battle> ().enemyCoin);

					objPool.CoinEfcPop (collider.transform.position, collider.GetComponent<Battle> ().enemyCoin, 0);
					collider.GetComponent<Battle> ().EnemyReset ();
					collider.GetComponent<CircleCollider2D> ().enabled = false;

					if (objPool.enemySpinner_StageNum > 0) {
						objPool.enemySpinner_StageNum--;
						menu.battleDestroyNum++;

						objPool.Achievements_TotalDestroy++;
						PlayerPrefs.SetInt ("Achievements_TotalDestroy", objPool.Achievements_TotalDestroy);
						GoogleMgr.Instance_Google.DestroyAchievement (objPool.Achievements_TotalDestroy);

						objPool.Achievements_Destroy_Easy++;
						objPool.Achievements_Destroy_Normal++;
						objPool.Achievements_Destroy_Hard++;

						PlayerPrefs.SetInt ("Achievements_Destroy_Easy", objPool.Achievements_Destroy_Easy);
						PlayerPrefs.SetInt ("Achievements_Destroy_Normal", objPool.Achievements_Destroy_Normal);
						PlayerPrefs.SetInt ("Achievements_Destroy_Hard", objPool.Achievements_Destroy_Hard);
					
						PlayerPrefs.Save ();
						menu.EnemyEndCheck ();
					}
					menu.BattleUnitNum ();
					SearchEnemy ();
				} else {
					// If the enemy survives, negating both components makes the top bounce away.
					targetPos.x = -targetPos.x;
					targetPos.y = -targetPos.y;
				}

				// With the last attack spent, the top leaves play. It is retagged, loses its
				// collider, and is parked with both targets at y -100 so the movement code keeps
				// it out of view.
				if (spinnerAtkCount == 0) {
					menu.spinnerCount--;
					menu.spinner_PlayerStageNum--;
					menu.BattleUnitNum ();
					StopCoroutine ("SpinnerRotation");
					battleMove = false;
					this.tag = "DeadSpinner";
					GetComponent<BoxCollider2D> ().enabled = false;
					transform.position = new Vector3 (0, -100, 0);
					targetPos = new Vector3 (0, -100, 0);
					targetPosTemp = new Vector3 (0, -100, 0);
					menu.BattleEndCheck ();
				}
			}
		} else if (battle && battleMove && collider.tag == "Wall") {
			if (ready) {
				ready = false;
			}
			SearchEnemy ();
		} else if (battle && !ready && collider.tag == "Wall2") {
			if (ready) {
				ready = false;
				battleMove = true;
			}
			SearchEnemy ();
		}
	}

	/// <summary>
	/// Picks the closest object tagged Enemy that is nearer than 100 units. It stores the full
	/// offset to that enemy, which Update divides down each frame. When no enemy is that close, the
	/// previous enemy stays the target.
	/// </summary>
	public void SearchEnemy(){
		float distance = 100;
		GameObject[] gameObjects;
		gameObjects = GameObject.FindGameObjectsWithTag ("Enemy");

		if (gameObjects.Length > 0 && menu.stageClear == false) {
			foreach (GameObject gameObject in gameObjects) {
				tmpDist = Vector3.Distance (gameObject.transform.position, transform.position);

				if (tmpDist < distance) {
					enemy = gameObject;
					distance = tmpDist;
				}
			}
			targetPos = enemy.transform.position - transform.position;
		}

		// Clearing ready switches Update to the targetPos movement branch.
		if (ready && menu.stageClear == false) {
			ready = false;
		}
	}

	/// <summary>
	/// In scenes up to 1, the first time a type is reached it is marked as unlocked, the
	/// new-spinner popup shows, and tutorial step 2 moves to step 3. Every call in those scenes
	/// also refreshes the pool data and adds one to the merge counters. In other scenes it loads
	/// the stats for the type and reduces the count shown out of 10. In both cases it spins the top
	/// again.
	/// </summary>
	public void Update_SpinnrerType(int typeValue){

		if (menu.gameScene <= 1) {
			
			if (PlayerPrefs.GetInt ("SpinnerOn" + typeValue) == 0) {
				
				PlayerPrefs.SetInt ("SpinnerOn" + typeValue, 1);
				objPool.bookSpinner[typeValue].GetComponentInChildren<Text> ().text = AdjustDataMng.Instance.SpinnerName (typeValue);

				SoundMgr.inst.ShotSound (4);

				menu.successEffect.gameObject.SetActive (true);
				menu.successEffect.AnimationState.SetAnimation (0, "idle", false);

				menu.resultUI.SetActive (true);
				menu.enemySpinnerImage.gameObject.SetActive (false);
				menu.newSpinnerImage.gameObject.SetActive (true);
				menu.newSpinnerImage.AnimationState.SetAnimation (0, "idle_" + typeValue.ToString (), false);
				menu.newSpinnerName.text = AdjustDataMng.Instance.SpinnerName (typeValue);
				menu.spinnerAcceleration = AdjustDataMng.Instance.SpinnerAcceleration (typeValue);
				menu.spinnerMaximumSpeed = AdjustDataMng.Instance.SpinnerSpeed (typeValue);

				PlayerPrefs.SetInt ("Coinjob_CheckNum", typeValue);
				PlayerPrefs.SetInt ("Coinjob_CheckMaxNum", typeValue);
				PlayerPrefs.Save ();
				menu.resultUI.transform.Find ("PopUp_NewSpinner").gameObject.SetActive (true);
				menu.resultUI.transform.Find ("PopUp_CoinJob").gameObject.SetActive (false);

				menu.resultUI.transform.Find ("PopUp_Battle").gameObject.SetActive (false);
				menu.resultUI.transform.Find ("PopUp_Relic").gameObject.SetActive (false);
				menu.resultUI.transform.Find ("PopUp_Bonus").gameObject.SetActive (false);
				menu.resultUI.transform.Find ("PopUp_Mode").gameObject.SetActive (false);
				menu.resultUI.transform.Find ("PopUp_ModeStart").gameObject.SetActive (false);

				menu.ContentBoxSize_SpinnerUpgrade ();
				objPool.upGradeBox[typeValue].SetActive (true);

				PlayerPrefs.SetInt ("Achievements_TotalOpen", typeValue);
				GoogleMgr.Instance_Google.OpenAchievement (typeValue);

				if (menu.tutoNum == 2) {
					menu.tutoNum = 3;
					objPool.spinner_GetBar.fillAmount = 1;
					menu.spinner_GetBtn.enabled = false;

					PlayerPrefs.SetInt ("TutorialNum", menu.tutoNum);
					PlayerPrefs.Save ();
					menu.TutorialOn ();
				}

				// The review popup appears for types above 4 unless ReviewOK is 1.
				if (typeValue > 4 && PlayerPrefs.GetInt("ReviewOK") != 1) {
					menu.ui_ReviewPopUp.SetActive (true);
				}
			}

			objPool.SpinnerDataUpdate (spinnerNumber, typeValue);

			objPool.Achievements_TotalCombine++;
			PlayerPrefs.SetInt ("Achievements_TotalCombine", objPool.Achievements_TotalCombine);
			GoogleMgr.Instance_Google.CombineAchievement (objPool.Achievements_TotalCombine);

			objPool.Achievements_Combine_Easy++;
			objPool.Achievements_Combine_Normal++;
			objPool.Achievements_Combine_Hard++;

			PlayerPrefs.SetInt ("Achievements_Combine_Easy", objPool.Achievements_Combine_Easy);
			PlayerPrefs.SetInt ("Achievements_Combine_Normal", objPool.Achievements_Combine_Normal);
			PlayerPrefs.SetInt ("Achievements_Combine_Hard", objPool.Achievements_Combine_Hard);

			PlayerPrefs.Save ();

		} else {
			
			menu.spinner_NowNum_PlusMode--;
			menu.spinner_Text_NowNum.text = menu.spinner_NowNum_PlusMode.ToString () + " / 10";
			spinnerType = typeValue;
			spinnerLevel = 1;
			spinnerAtk = AdjustDataMng.Instance.SpinnerAtk (typeValue);
			spinnerAtkCount = AdjustDataMng.Instance.SpinnerAtkCount (typeValue);
			spinnerAtkCountTemp = AdjustDataMng.Instance.SpinnerAtkCount (typeValue);
			spinnerStrengthen = AdjustDataMng.Instance.SpinnerStrengthen (typeValue) - 1 + 1;
			spinnerPrice = AdjustDataMng.Instance.SpinnerPrice (typeValue);
			spinnerSpeed = AdjustDataMng.Instance.SpinnerSpeed (typeValue);
			spinnerAcceleration = AdjustDataMng.Instance.SpinnerAcceleration (typeValue);

			GetComponent<Spine.Unity.SkeletonAnimation>().state.SetAnimation (0, "idle_" + typeValue, true);
			menu.StartCoroutine("PlusMode_GetSpinnerOn");
		}

		StartCoroutine ("SpinnerRotation");	
	}

	void OnTriggerStay2D(Collider2D collider)
	{

		// `&!` is a bitwise AND with the negation, so this equals `&& !battle` but evaluates both
		// sides.
		if (collider.tag == "Spinner" &! battle)
		{
			// A merge needs both tops ready, this top to have combine set, and matching animation
			// names. The other top is upgraded and this one is removed.
			if (ready && combine && menu.gameScene != 6) {
				if (collider.GetComponent<Spine.Unity.SkeletonAnimation> ().AnimationName == GetComponent<Spine.Unity.SkeletonAnimation> ().AnimationName && collider.GetComponent<Spinner> ().ready) {

					SoundMgr.inst.ShotSound (3);

					// Range(1, 100) yields 1 to 99, so fastGlowNum 10 with fastGlow on skips a
					// level about 10% of the time.
					if (UnityEngine.Random.Range (1, 100) <= menu.fastGlowNum && menu.fastGlow) {
						collider.GetComponent<Spinner> ().Update_SpinnrerType (spinnerType + 2);
						objPool.MixEfcPop (collider.transform.position, 1);
					} else {
						collider.GetComponent<Spinner> ().Update_SpinnrerType (spinnerType + 1);
						objPool.MixEfcPop (collider.transform.position, 0);
					}

					ready = false;
					combine = false;
					transform.position = originalPos;
					if (menu.gameScene <= 1) {

						// In the menu scenes, -1 marks this top's saved slot as empty.
						PlayerPrefs.SetInt ("spinnerType" + spinnerNumber, -1);
						PlayerPrefs.Save ();

						menu.GetSpinnerReON ();
					}
					spinnerType = 0;
					gameObject.SetActive (false);
				}
			} else {
				// When the tops can't merge, creatPos is nudged 0.5 away horizontally and 0.5 up
				// or down at random. Update then clamps it back into the box.
				if (collider.transform.position.x < transform.position.x) {
					creatPos.x += 0.5f;
				} else {
					creatPos.x += -0.5f;
				}

				if (UnityEngine.Random.Range (0, 2) > 0) {
					creatPos.y += 0.5f;
				} else {
					creatPos.y -= 0.5f;
				}
			}
		}
	}

}
