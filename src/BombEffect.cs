using System.Collections;
using UnityEngine;

/// <summary>
/// Plays the bomb once on the same object and deactivates it afterwards, as MixEffect does.
/// </summary>
public class BombEffect : MonoBehaviour
{
	IEnumerator WaitBomb()
	{
		var track = GetComponent<Spine.Unity.SkeletonAnimation>().AnimationState.SetAnimation(0, "idle", false);
		yield return new Spine.Unity.WaitForSpineAnimationComplete(track);
		gameObject.SetActive(false);
	}
}
