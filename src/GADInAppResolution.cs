/// <summary>
/// In-app resolution codes: 0 means success, and 1 to 3 are the failure kinds.
/// </summary>
public enum GADInAppResolution : int {
	RESOLUTION_SUCCESS = 0,
	RESOLUTION_FAILURE = 1,
	RESOLUTION_INVALID_PRODUCT = 2,
	RESOLUTION_CANCELLED = 3
	}
