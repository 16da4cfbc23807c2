//ParticipantResult values are defined in http://developer.android.com/reference/com/google/android/gms/games/multiplayer/turnbased/TurnBasedMatch.MatchResult.html

public enum GP_TBM_ParticipantResult : int {
	/// <summary>
	/// −1 marks an unset result and real outcomes start at 0, so a default-initialised field reads
	/// as a win, not as uninitialised.
	/// </summary>
	MATCH_RESULT_UNINITIALIZED = -1,
	MATCH_RESULT_WIN           = 0, 
    MATCH_RESULT_LOSS          = 1, 
    MATCH_RESULT_TIE           = 2,
    MATCH_RESULT_NONE 	       = 3,
	MATCH_RESULT_DISCONNECT    = 4,
	MATCH_RESULT_DISAGREED     = 5
}
