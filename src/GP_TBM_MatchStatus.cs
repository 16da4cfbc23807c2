//MATCH_STATUS values are defined in http://developer.android.com/reference/com/google/android/gms/games/multiplayer/turnbased/TurnBasedMatch.html



public enum GP_TBM_MatchStatus {
	/// <summary>
	/// Match statuses numbered 0 to 4, so a default field value of 0 reads as auto-matching.
	/// </summary>
	MATCH_STATUS_AUTO_MATCHING = 0,
	MATCH_STATUS_ACTIVE        = 1, 
    MATCH_STATUS_COMPLETE      = 2, 
    MATCH_STATUS_EXPIRED       = 3,
    MATCH_STATUS_CANCELED      = 4
}
