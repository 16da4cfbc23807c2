/// <summary>
/// Log levels ordered by rising severity from 0 to 3, so comparing the numbers ranks them.
/// </summary>
public enum GPLogLevel {
	VERBOSE = 0, 
	INFO = 1, 
	WARNING = 2, 
	ERROR = 3
}
