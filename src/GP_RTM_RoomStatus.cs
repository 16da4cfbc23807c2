//GP_RTM_RoomStatus values are defined in http://developer.android.com/reference/com/google/android/gms/games/multiplayer/AbstractRoom.html
public enum GP_RTM_RoomStatus {

	/// <summary>
	/// The −1 variant sits below the room statuses, which run 0 to 3, so default 0 reads as
	/// inviting.
	/// </summary>
	ROOM_VARIANT_DEFAULT  =   -1,
	ROOM_STATUS_INVITING      =   0, 
    ROOM_STATUS_AUTO_MATCHING =   1, 
    ROOM_STATUS_CONNECTING    =   2,
    ROOM_STATUS_ACTIVE        =   3 
}
