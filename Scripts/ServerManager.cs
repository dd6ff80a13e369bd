/// <summary>
/// The game server the player chose and the channel login (session id and user id) used to enter
/// it.
/// </summary>
public class ServerManager
{
	private static readonly ServerManager instance = new ServerManager();

	public static ServerManager Instance
	{
		get { return instance; }
	}

	/// <summary>Game service the channel login is made for.</summary>
	public static string gservice = string.Empty;

	private ServerInfo _serverInfo;
	private string _sid = string.Empty;
	private string _uid = string.Empty;

	private ServerManager()
	{
	}

	public ServerInfo GetServerInfo()
	{
		return _serverInfo;
	}

	public void SetServerInfo(ServerInfo serverInfo)
	{
		_serverInfo = serverInfo;
	}

	public void SetLoginInfo(string sid, string uid)
	{
		_sid = sid ?? string.Empty;
		_uid = uid ?? string.Empty;
	}

	public string GetUid()
	{
		return _uid;
	}
}
