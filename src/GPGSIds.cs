/// <summary>
/// This script is used to store Global class variable.
/// i.e. achievement ids and achievement names.
/// </summary>
public static class GPGSIds
{
    /// <summary>
    /// The three leaderboard identifiers and seven achievement identifiers are mixed together in no
    /// order; the leaderboard_ or achievement_ prefix tells which kind each one holds.
    /// </summary>
    public const string leaderboard_college_time = "YOUR_LEADERBOARD_ID_COLLEGE_TIME";
    /// <summary>
    /// Each achievement constant lines up by name with one AchievementType member, for example
    /// achievement_first_checkpoint with FirstCheckpoint.
    /// </summary>
    public const string achievement_first_checkpoint = "YOUR_ACHIEVEMENT_ID_FIRST_CHECKPOINT";
    public const string leaderboard_high_school = "YOUR_LEADERBOARD_ID_HIGH_SCHOOL";
    public const string achievement_game_completed = "YOUR_ACHIEVEMENT_ID_GAME_COMPLETED";
    public const string leaderboard_first_time_school = "YOUR_LEADERBOARD_ID_FIRST_TIME_SCHOOL";
    public const string achievement_first_level_fail = "YOUR_ACHIEVEMENT_ID_FIRST_LEVEL_FAIL";
    public const string achievement_passed_high_school = "YOUR_ACHIEVEMENT_ID_PASSED_HIGH_SCHOOL";
    public const string achievement_passed_first_time_school = "YOUR_ACHIEVEMENT_ID_PASSED_FIRST_TIME_SCHOOL";
    public const string achievement_first_question_answered = "YOUR_ACHIEVEMENT_ID_FIRST_QUESTION_ANSWERED";
    public const string achievement_passed_college_time = "YOUR_ACHIEVEMENT_ID_PASSED_COLLEGE_TIME";
}
