/// <summary>
/// Connection states that rise from 0 (unconfigured) to 3 (connected) as a connection proceeds.
/// </summary>
public enum GPConnectionState : int {
	STATE_UNCONFIGURED 	= 0,
	STATE_DISCONNECTED 	= 1,
	STATE_CONNECTING 	= 2,
	STATE_CONNECTED 	= 3
}
