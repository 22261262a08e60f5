/*
 * Plays a non-looping Spine animation on track 0, waits for it to finish, then hides the object;
 * the two coroutines differ only in which animation they play.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MixEffect : MonoBehaviour
{
	IEnumerator WaitMix()
	{
		// Passing false for looping lets the track reach completion, which the wait on the next
		// line depends on.
		var track = GetComponent<Spine.Unity.SkeletonAnimation>().AnimationState.SetAnimation(0, "idle", false);
		yield return new Spine.Unity.WaitForSpineAnimationComplete(track);
		gameObject.SetActive(false);
	}

	IEnumerator WaitMix2()
	{
		var track = GetComponent<Spine.Unity.SkeletonAnimation>().AnimationState.SetAnimation(0, "idle2", false);
		yield return new Spine.Unity.WaitForSpineAnimationComplete(track);
		gameObject.SetActive(false);
	}
}
