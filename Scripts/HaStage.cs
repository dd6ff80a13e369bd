/// <summary>
/// Life of an HA connection, in order: every stage from CONNECTED upward has a live socket.
/// </summary>
public enum HaStage
{
	CLOSED = 0,
	CONNECTING = 1,
	CONNECTED = 2,
	JOINED = 3
}
