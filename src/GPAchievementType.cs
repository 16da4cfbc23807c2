/// <summary>
/// Achievement kinds: 0 is standard and 1 is incremental, which counts steps.
/// </summary>
public enum GPAchievementType : int {
	TYPE_STANDARD 		= 0,
	TYPE_INCREMENTAL 	= 1

}
