/// <summary>
/// Five small enums cover gender, HTTP method, permission status, profile image size and request
/// action type. Gender alone starts at 1; the other four start at 0.
/// </summary>
public enum FB_Gender {
	Male = 1,
	Female = 2
}


public enum FB_HttpMethod {
	GET = 0,
	POST = 1,
	DELETE = 2
}


public enum FB_PermissionStatus {
	Granted = 0,
	Declined = 1
}

public enum FB_ProfileImageSize {
	large = 0,
	normal = 1,
	small = 2,
	square = 3
}

public enum FB_RequestActionType {
	Send = 0,
	AskFor = 1,
	Turn = 2,
	Undefined = 3
}
