/// <summary>
/// Push notification back ends with implicit values 0, 1 and 2, so reordering them changes any
/// stored int.
/// </summary>
public enum AN_PushNotificationService {
	
	Google, 
	OneSignal,
	Parse
	
}
