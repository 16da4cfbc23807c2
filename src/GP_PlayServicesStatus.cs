//These cases are defined here https://developer.android.com/reference/com/google/android/gms/common/ConnectionResult.html
public enum GP_PlayServicesStatus : int {
	
	SUCCESS                     =  0,
	SERVICE_MISSING				=  1,
	SERVICE_VERSION_UPDATE_REQUIRED	=  2,
	SERVICE_DISABLED			=  3,
	
	/// <summary>
	/// Values 4 to 8 and 10 to 17 have no member, so casting those ints yields an unnamed status.
	/// </summary>
	SERVICE_INVALID				=  9,
	SERVICE_UPDATING            = 18
}
