// Stand-in for the rewarded-video ad SDK behind the game's VngleAds: a video plays and is watched to the end.
using System;

namespace RewardedVideo
{
	public static class VideoAds
	{
		// Plays the video of that placement; onFinished(true) means it was watched to the end.
		public static void Play(string placement, Action<bool> onFinished)
		{
			Console.WriteLine("Video: playing " + placement);
			Console.WriteLine("Video: watched to the end");
			onFinished(true);
		}
	}
}
