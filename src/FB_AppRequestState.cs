/// <summary>
/// App request states: 0 is pending and 1 is deleted.
/// </summary>
public enum FB_AppRequestState {
	Pending = 0,
	Deleted = 1
}
