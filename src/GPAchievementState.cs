/// <summary>
/// Achievement visibility states where 0 is unlocked, so a default field reads as unlocked.
/// </summary>
public enum GPAchievementState : int {

	STATE_UNLOCKED 		= 0,
	STATE_REVEALED 		= 1,
	STATE_HIDDEN        = 2
}
