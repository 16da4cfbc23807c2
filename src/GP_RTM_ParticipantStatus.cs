//GP_RTM_ParticipantStatus values are defined in http://developer.android.com/reference/com/google/android/gms/games/multiplayer/Participant.html
public enum GP_RTM_ParticipantStatus {
	/// <summary>
	/// Statuses run densely from 0 to 6, so a default field value of 0 reads as not yet invited.
	/// </summary>
	STATUS_NOT_INVITED_YET  =   0,
	STATUS_INVITED          =   1, 
    STATUS_JOINED           =   2, 
    STATUS_DECLINED         =   3,
    STATUS_LEFT             =   4, 
    STATUS_FINISHED         =   5, 
    STATUS_UNRESPONSIVE     =   6
	

}
