/// <summary>
/// Event phases numbered from 1 to 4, so the default value 0 names no member.
/// </summary>
public enum AN_SoomlaEventType {
	
	SOOMLA_EVENT_STARTED 	=  1,
	SOOMLA_EVENT_FINISHED 	=  2,
	SOOMLA_EVENT_CNACELED 	=  3,
	SOOMLA_EVENT_FAILED 	=  4

}
