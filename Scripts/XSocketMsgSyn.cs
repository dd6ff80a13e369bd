using UnityEngine;

/// <summary>
/// Brings the network to the main thread: every frame it lets its XSocket run the events the
/// connection has queued. CheckConnected off means a lost connection is expected (the game is
/// logging out) and is not reported to the requests still waiting.
/// </summary>
public class XSocketMsgSyn : MonoBehaviour
{
	public static bool CheckConnected = true;

	public XSocket socket;

	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	private void Update()
	{
		if (socket != null)
		{
			socket.update();
		}
	}
}
