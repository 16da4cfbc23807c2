//
// Quest States https://developers.google.com/android/reference/com/google/android/gms/games/quest/Quest
//
public enum GP_QuestState : int {
	/// <summary>
	/// Numbering starts at 1, so a default-initialised field holds 0, which names no state.
	/// </summary>
	STATE_UPCOMING  = 1,
	STATE_OPEN      = 2,
	STATE_ACCEPTED  = 3,
	STATE_COMPLETED = 4,
	STATE_EXPIRED   = 5,
	STATE_FAILED    = 6
	
}
