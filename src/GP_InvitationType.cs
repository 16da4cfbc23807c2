/// <summary>
/// Invitation kinds with implicit values 0 for real-time and 1 for turn-based.
/// </summary>
public enum GP_InvitationType {
	INVITATION_TYPE_REAL_TIME,
	INVITATION_TYPE_TURN_BASED
	
}
