/// <summary>
/// Paired answer values where 0 means Yes and 1 means No, so a default-initialised field reads as
/// Yes.
/// </summary>
public enum AN_Bool {

	Yes = 0,
	No = 1

}
