/*
 * Reports the player's progress to Google Play Games through UnityEngine.Social. Awake publishes
 * the instance in a static field, and Start signs in. Each count method tests its count against
 * five fixed thresholds and passes every result to Unlock, which reports an achievement as
 * complete the first time its threshold is reached. The combine and destroy counts, and the level
 * total from SendBoard3, are also sent as leaderboard scores on every call.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Google Play Games through UnityEngine.Social: signs in at start, unlocks each achievement once
/// when its threshold is crossed and posts the leaderboard counts.
/// </summary>
public class GoogleMgr : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so other scripts reach whichever GoogleMgr woke last.
	/// </summary>
	public static GoogleMgr Instance_Google;

	/// <summary>
	/// Achievement ids already sent. The set lives in memory only, so a new run sends every reached
	/// achievement again.
	/// </summary>
	HashSet<string> reported = new HashSet<string>();

	void Awake ()
	{
		Instance_Google = this;
	}

	void Start ()
	{
		Social.localUser.Authenticate((bool success) => { Debug.Log("GoogleMgr sign-in: " + success); });
	}

	// Spinner types are 0-based, so type 4 is the 5th spinner.
	public void OpenAchievement(int typeValue)
	{
		Unlock(typeValue >= 4, GPGSIds.achievement_5th_spinner);
		Unlock(typeValue >= 9, GPGSIds.achievement_10th_spinner);
		Unlock(typeValue >= 14, GPGSIds.achievement_15th_spinner);
		Unlock(typeValue >= 19, GPGSIds.achievement_20th_spinner);
		Unlock(typeValue >= 29, GPGSIds.achievement_30th_spinner);
	}

	public void CombineAchievement(int combineValue)
	{
		Unlock(combineValue >= 50, GPGSIds.achievement_combine_50);
		Unlock(combineValue >= 200, GPGSIds.achievement_combine_200);
		Unlock(combineValue >= 800, GPGSIds.achievement_combine_800);
		Unlock(combineValue >= 3200, GPGSIds.achievement_combine_3200);
		Unlock(combineValue >= 12800, GPGSIds.achievement_combine_12800);
		Social.ReportScore(combineValue, GPGSIds.leaderboard_spinner_combined_count, (bool success) => { });
	}

	public void DestroyAchievement(int destroyValue)
	{
		Unlock(destroyValue >= 300, GPGSIds.achievement_destroy_300);
		Unlock(destroyValue >= 1200, GPGSIds.achievement_destroy_1200);
		Unlock(destroyValue >= 4800, GPGSIds.achievement_destroy_4800);
		Unlock(destroyValue >= 19200, GPGSIds.achievement_destroy_19200);
		Unlock(destroyValue >= 76800, GPGSIds.achievement_destroy_76800);
		Social.ReportScore(destroyValue, GPGSIds.leaderboard_spinner_destruction_count, (bool success) => { });
	}

	// timeValue is the play time in seconds.
	public void TimeAchievement(int timeValue)
	{
		// Integer division drops the partial minute: 3599 seconds give 59 minutes, which is short
		// of the first threshold of 60.
		int minutes = timeValue / 60;
		Unlock(minutes >= 60, GPGSIds.achievement_60_minutes);
		Unlock(minutes >= 120, GPGSIds.achievement_120_minutes);
		Unlock(minutes >= 240, GPGSIds.achievement_240_minutes);
		Unlock(minutes >= 480, GPGSIds.achievement_480_minutes);
		Unlock(minutes >= 960, GPGSIds.achievement_960_minutes);
	}

	// The Google panel's Achievements and Leaderboard buttons.
	public void ShowAchievements()
	{
		Social.ShowAchievementsUI();
	}

	public void ShowLeaderboard()
	{
		Social.ShowLeaderboardUI();
	}

	public void SendBoard3(int levelValue)
	{
		Social.ReportScore(levelValue, GPGSIds.leaderboard_spinner_level_total, (bool success) => { });
	}

	void Unlock(bool reached, string achievementId)
	{
		// The && skips an unreached id without adding it, and HashSet.Add returns false for an id
		// already in the set, so each id is reported at most once per instance.
		if (reached && reported.Add(achievementId))
		{
			Social.ReportProgress(achievementId, 100.0, (bool success) => { });
		}
	}
}
