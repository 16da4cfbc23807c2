/// <summary>
/// Leaderboard collection scope: 0 is global and 1 is friends only.
/// </summary>
public enum GPCollectionType : int {
	GLOBAL 			    = 0,
    FRIENDS 		    = 1
}
