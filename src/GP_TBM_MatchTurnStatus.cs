//MATCH_TURN_STATUS values are defined in http://developer.android.com/reference/com/google/android/gms/games/multiplayer/turnbased/TurnBasedMatch.html


public enum GP_TBM_MatchTurnStatus {
	/// <summary>
	/// Turn statuses numbered 0 to 3, so a default field value reads as invited.
	/// </summary>
	MATCH_TURN_STATUS_INVITED    = 0,
	MATCH_TURN_STATUS_MY_TURN    = 1, 
    MATCH_TURN_STATUS_THEIR_TURN = 2, 
    MATCH_TURN_STATUS_COMPLETE   = 3
}
