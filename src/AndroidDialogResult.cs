/// <summary>
/// Six dialog outcomes numbered 0 to 5; the default value 0 reads as YES.
/// </summary>
public enum AndroidDialogResult {
	YES = 0,
	NO = 1,
	RATED = 2,
	REMIND = 3,
	DECLINED = 4,
	CLOSED = 5
}
