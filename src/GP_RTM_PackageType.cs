/// <summary>
/// Package delivery kinds, numbered like the message types, so casting between the two keeps
/// meaning.
/// </summary>
public enum GP_RTM_PackageType {
	RELIABLE 		= 0,
    UNRELIABLE      = 1
}
