/*
 * Calls menu.TabRotateSum once for each touch that begins this frame, only in scene 6 while the
 * pause, result and event screens are hidden.
 */
using UnityEngine;

public class TabMode_Touch : MonoBehaviour {

	Touch tempTouchs;

	public Menu menu;

	void Update () {

		if (menu.gameScene == 6 && !menu.ui_Pause.activeSelf && !menu.resultUI.activeSelf && !menu.eventStart.gameObject.activeSelf && Input.touchCount > 0) {
			for (int i = 0; i < Input.touchCount; i++) {

				tempTouchs = Input.GetTouch (i);

				if (tempTouchs.phase == TouchPhase.Began) {
					menu.TabRotateSum ();
				}
			}
		}
	}
}
