using UnityEngine;

public class SpinnerTouch : MonoBehaviour {

	Touch tempTouchs;
	GameObject pickSpinner;

	public Menu menu;

	void Update () {

		// Only while no pause or result UI is open.
		if (!menu.ui_Pause.activeSelf && !menu.resultUI.activeSelf && Input.touchCount > 0) {

			tempTouchs = Input.GetTouch (0);
			Vector3 touchPos = Camera.main.ScreenToWorldPoint (new Vector3 (tempTouchs.position.x, tempTouchs.position.y, 0));

			// Merge scenes (0, 1) and plus mode (5): a finger picks a ready spinner, it follows the
			// finger, and on release it may merge until CombineEnd clears combine a moment later.
			if (menu.gameScene == 0 || menu.gameScene == 1 || menu.gameScene == 5) {

				if (tempTouchs.phase == TouchPhase.Began) {
					pickSpinner = TouchSpinner (touchPos);
				} else if (pickSpinner != null && (tempTouchs.phase == TouchPhase.Moved || tempTouchs.phase == TouchPhase.Ended)) {
					// Z follows Y, as in Spinner.Update.
					pickSpinner.transform.position = new Vector3 (touchPos.x, touchPos.y, touchPos.y);

					if (tempTouchs.phase == TouchPhase.Ended) {
						pickSpinner.GetComponent<Spinner> ().combine = true;
						pickSpinner.GetComponent<Spinner> ().Invoke ("CombineEnd", 0.1f);
						pickSpinner = null;
					}
				}
			}
			// Battle: a tap on a ready spinner that is not moving launches it as AutoBattle does.
			else if (menu.gameScene == 3 && menu.enemyWait == false && tempTouchs.phase == TouchPhase.Began) {

				GameObject tapSpinner = TouchSpinner (touchPos);
				if (tapSpinner != null && tapSpinner.GetComponent<Spinner> ().battleMove == false) {
					tapSpinner.GetComponent<Spinner> ().battleMove = true;
					tapSpinner.GetComponent<Spinner> ().SearchEnemy ();
				}
			}
		}
	}

	// The nearest ready spinner within half a unit of the finger, or null.
	GameObject TouchSpinner (Vector3 touchPos) {

		GameObject touchSpinner = null;
		float distance = 0.5f;

		foreach (GameObject spinner in GameObject.FindGameObjectsWithTag ("Spinner")) {
			Vector3 spinnerPos = spinner.transform.position;
			float tmpDist = Vector3.Distance (new Vector3 (spinnerPos.x, spinnerPos.y, 0), new Vector3 (touchPos.x, touchPos.y, 0));

			if (tmpDist < distance && spinner.GetComponent<Spinner> ().ready) {
				touchSpinner = spinner;
				distance = tmpDist;
			}
		}
		return touchSpinner;
	}
}
