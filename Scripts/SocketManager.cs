/// <summary>
/// socket统一管理类
/// </summary>
public class SocketManager
{
	/// <summary>
	/// The single XSocket this manager wraps, created in the constructor.
	/// </summary>
	private XSocket m_Socket;
	public SocketManager()
	{
		m_Socket = new XSocket();
		if(m_Socket!=null)
			GameDebuger.Log("m_socket initalize...",true);
	 }

	private static SocketManager _instance = null;
	/// <summary>
	/// Created lazily on the first static call; being private, outside code reaches it through
	/// getInstance.
	/// </summary>
	private static SocketManager Instance
	{
		get
		{
			if (_instance == null)
				_instance = new SocketManager();
			return _instance;
		}
	}

	/// <summary>
	/// 拿取socket
	/// </summary>
	/// <returns></returns>
	public XSocket getSocket()
	{
		return m_Socket;
	}

	/// <summary>
	/// The default arguments are passed unchanged to XSocket.connect.
	/// </summary>
	public static void connect(string ip = "", int port = -100)
	{
		Instance.m_Socket.connect(ip, port);
	}

	public static void addMessageProcessor(MessageProcessor p)
	{
		Instance.m_Socket.addMessageProcessor(p);
	}
	public static void removeMessageProcessor(MessageProcessor p)
	{
		Instance.m_Socket.removeMessageProcessor(p);
	}

	public static void sendRequest(cn.gecko.broadcast.GeneralRequest req, ActionCallback callBack)
	{
		Instance.m_Socket.send(req,callBack);
	}

	/// <summary>
	/// 拿取实例化socket
	/// </summary>
	/// <returns></returns>
	public static SocketManager getInstance()
	{
		return Instance;
	}
	/// <summary>
	/// 判断socket是否实例化
	/// </summary>
	/// <returns></returns>
	public static bool hasInstance()
	{
		return (_instance != null);
	}

	/// <summary>
	/// 释放socket资源
	/// </summary>
	public static void destroyInstance()
	{
		// Only drops the static reference; the next static call builds a new SocketManager and a
		// new XSocket, and nothing is called on the old one.
		if (_instance != null)
		{
			_instance = null;
		}
	}
}
