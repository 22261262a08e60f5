/// <summary>
/// Holds string identifiers for achievements and leaderboards as compile-time constants, grouped
/// only by name prefix; as const fields, their values are copied into calling code at build time,
/// so an edit needs a rebuild of every assembly that uses them.
/// </summary>
public static class GPGSIds
{
    /// <summary>
    /// Spinner-count achievements cover the 5th, 10th, 15th, 20th and 30th spinner; the fields are
    /// declared out of order, which has no effect on lookups.
    /// </summary>
    public const string achievement_15th_spinner = "YOUR_ACHIEVEMENT_ID_15TH_SPINNER";
    /// <summary>
    /// Minute achievements double at each step: 60, 120, 240, 480, 960.
    /// </summary>
    public const string achievement_960_minutes = "YOUR_ACHIEVEMENT_ID_960_MINUTES";
    public const string leaderboard_spinner_level_total = "YOUR_LEADERBOARD_ID_SPINNER_LEVEL_TOTAL";
    /// <summary>
    /// Destroy and combine thresholds each grow fourfold, e.g. destroy 300 × 4 = 1200, then 4800,
    /// 19200, 76800; combine runs 50, 200, 800, 3200, 12800.
    /// </summary>
    public const string achievement_destroy_4800 = "YOUR_ACHIEVEMENT_ID_DESTROY_4800";
    public const string achievement_destroy_76800 = "YOUR_ACHIEVEMENT_ID_DESTROY_76800";
    public const string achievement_combine_3200 = "YOUR_ACHIEVEMENT_ID_COMBINE_3200";
    public const string achievement_combine_50 = "YOUR_ACHIEVEMENT_ID_COMBINE_50";
    public const string achievement_10th_spinner = "YOUR_ACHIEVEMENT_ID_10TH_SPINNER";
    public const string achievement_240_minutes = "YOUR_ACHIEVEMENT_ID_240_MINUTES";
    public const string achievement_20th_spinner = "YOUR_ACHIEVEMENT_ID_20TH_SPINNER";
    public const string achievement_combine_200 = "YOUR_ACHIEVEMENT_ID_COMBINE_200";
    public const string achievement_combine_800 = "YOUR_ACHIEVEMENT_ID_COMBINE_800";
    public const string achievement_30th_spinner = "YOUR_ACHIEVEMENT_ID_30TH_SPINNER";
    public const string achievement_combine_12800 = "YOUR_ACHIEVEMENT_ID_COMBINE_12800";
    public const string leaderboard_spinner_combined_count = "YOUR_LEADERBOARD_ID_SPINNER_COMBINED_COUNT";
    public const string achievement_60_minutes = "YOUR_ACHIEVEMENT_ID_60_MINUTES";
    public const string leaderboard_spinner_destruction_count = "YOUR_LEADERBOARD_ID_SPINNER_DESTRUCTION_COUNT";
    public const string achievement_destroy_19200 = "YOUR_ACHIEVEMENT_ID_DESTROY_19200";
    public const string achievement_120_minutes = "YOUR_ACHIEVEMENT_ID_120_MINUTES";
    public const string achievement_destroy_300 = "YOUR_ACHIEVEMENT_ID_DESTROY_300";
    public const string achievement_480_minutes = "YOUR_ACHIEVEMENT_ID_480_MINUTES";
    public const string achievement_5th_spinner = "YOUR_ACHIEVEMENT_ID_5TH_SPINNER";
    public const string achievement_destroy_1200 = "YOUR_ACHIEVEMENT_ID_DESTROY_1200";
}
