// Stand-in for the Spine runtime (spine-csharp and spine-unity): animation tracks without art.
// Every animation lasts one placeholder duration (AnimationState.PlaceholderDuration of Time.time).
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
	public class Animation
	{
		public readonly string Name;
		public Animation(string name) { Name = name; }
	}

	public class TrackEntry
	{
		public readonly Animation Animation;
		public readonly bool Loop;
		internal readonly float startTime;

		internal TrackEntry(string name, bool loop, float start) { Animation = new Animation(name); Loop = loop; startTime = start; }

		// As in Spine: true once the animation has played through once (a looping one keeps playing).
		public bool IsComplete { get { return Time.time - startTime >= AnimationState.PlaceholderDuration; } }
	}

	public class AnimationState
	{
		public const float PlaceholderDuration = 1f;

		object owner;
		readonly Dictionary<int, List<TrackEntry>> tracks = new Dictionary<int, List<TrackEntry>>();

		// The state of one component; a copy made by Instantiate gets its own, starting with the original's tracks.
		internal static AnimationState Of(object owner, AnimationState state)
		{
			if (state != null && state.owner == owner) return state;
			AnimationState own = new AnimationState();
			own.owner = owner;
			if (state != null)
				foreach (KeyValuePair<int, List<TrackEntry>> track in state.tracks) own.tracks[track.Key] = new List<TrackEntry>(track.Value);
			return own;
		}

		public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
		{
			TrackEntry entry = new TrackEntry(animationName, loop, Time.time);
			tracks[trackIndex] = new List<TrackEntry> { entry };
			return entry;
		}

		// Queued after the last entry: delay <= 0 counts from that entry's end, as in Spine.
		public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
		{
			List<TrackEntry> queue;
			if (!tracks.TryGetValue(trackIndex, out queue) || queue.Count == 0)
				tracks[trackIndex] = queue = new List<TrackEntry>();
			float start = Time.time + Mathf.Max(delay, 0);
			if (queue.Count > 0)
				start = queue[queue.Count - 1].startTime + (delay <= 0 ? PlaceholderDuration + delay : delay);
			TrackEntry entry = new TrackEntry(animationName, loop, start);
			queue.Add(entry);
			return entry;
		}

		// The entry playing now on that track (the latest one whose start has come), or null.
		public TrackEntry GetCurrent(int trackIndex)
		{
			List<TrackEntry> queue;
			if (!tracks.TryGetValue(trackIndex, out queue)) return null;
			TrackEntry current = null;
			foreach (TrackEntry entry in queue)
				if (entry.startTime <= Time.time) current = entry;
			return current;
		}
	}
}

namespace Spine.Unity
{
	public class SkeletonAnimation : MonoBehaviour
	{
		Spine.AnimationState animationState;

		public Spine.AnimationState AnimationState { get { return animationState = Spine.AnimationState.Of(this, animationState); } }
		public Spine.AnimationState state { get { return AnimationState; } }

		// Name of the animation playing on track 0.
		public string AnimationName
		{
			get { TrackEntry entry = AnimationState.GetCurrent(0); return entry == null ? null : entry.Animation.Name; }
		}
	}

	public class SkeletonGraphic : MonoBehaviour
	{
		Spine.AnimationState animationState;

		public Color color = new Color(1, 1, 1, 1);
		public Spine.AnimationState AnimationState { get { return animationState = Spine.AnimationState.Of(this, animationState); } }
	}

	public class WaitForSpineAnimationComplete : CustomYieldInstruction
	{
		readonly TrackEntry entry;

		public WaitForSpineAnimationComplete(TrackEntry trackEntry) { entry = trackEntry; }

		public override bool keepWaiting { get { return !entry.IsComplete; } }
	}
}
