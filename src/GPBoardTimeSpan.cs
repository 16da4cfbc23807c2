/// <summary>
/// Leaderboard time spans, listed in reverse of their values: today 0, week 1, all time 2.
/// </summary>
public enum GPBoardTimeSpan : int {
	ALL_TIME 			= 2,
    WEEK 				= 1,
    TODAY 				= 0
}
