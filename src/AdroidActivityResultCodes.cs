/// <summary>
/// Activity result codes where OK is −1 and canceled is 0, so a default field reads as canceled.
/// </summary>
public enum AdroidActivityResultCodes : int {
	RESULT_OK            =-1,
	RESULT_CANCELED      = 0,
	RESULT_FIRST_USER    = 1
}
