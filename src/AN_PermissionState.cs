/// <summary>
/// Permission state where granted is 0 and denied is −1, so a default-initialised field reads as
/// granted.
/// </summary>
public enum AN_PermissionState {
	PERMISSION_GRANTED = 0,
	PERMISSION_DENIED = -1
}
