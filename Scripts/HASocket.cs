/*
 * Wraps an HaConnector and turns its events into delegate callbacks that outside code subscribes
 * to through the add and remove methods. connect writes host and port into the shared
 * HaApplicationContext configuration and joins. On join, socket-connected listeners run and the
 * connector is asked for services matching the version from setVersion, so setVersion belongs
 * before connect. The service list goes to app-services listeners; the caller then picks one
 * through setCurrentAppServerInfo, which stores its id for every later sendByteArray and raises
 * HA-connected. Messages, timeouts, leaves and closes are passed straight on to their listeners.
 */
using System.Collections;

/// <summary>
///HA2连接类
/// </summary>
public class HASocket: IHASocket
{
	//socket消息
	private EVT_SocketMessageDelegate EVT_SocketMessage;
	//socket链接
	private EVT_SocketConnectedDelegate EVT_SocketConnected;
	//socket错误
	private EVT_SocketErrorDelegate EVT_SocketError;
	//ha超时
	private EVT_HATimeOutDelegate EVT_HATimeOut;
	//ha链接
	private EVT_HAConnectedDelegate EVT_HAConnected;
	//socket断开
	private EVT_SocketCloseDelegate EVT_SocketClose;
	//sid错误
	private EVT_SIDErrorDelegate EVT_SIDError;
	//服务器列表
	private EVT_AppServicesDelegate EVT_AppServices;

	//连接设备
	private HaConnector _ha2Socket;
	//服务器信息
	private ServiceInfo _info;
	//服务器ID
	private string _appServerId = string.Empty;
	//服务器版本
	private string _appServerVer = string.Empty;

	/// <summary>
	/// 构造
	/// </summary>
	/// <param name="connector"></param>
	public HASocket(HaConnector connector = null)
	{
		// With no connector passed, a new one is created; a passed connector is shared with its
		// supplier, and getHaConnector returns this same instance.
		if (connector == null)
		{
			this._ha2Socket = new HaConnector();
		}
		else
		{ 
			this._ha2Socket = connector;
		}
		// This is the only place connector handlers are added; after removeListeners the connector
		// is destroyed and nothing here adds them again.
		initHA2Socket();
	}
	/// <summary>
	/// 初始化
	/// </summary>
	private void initHA2Socket()
	{
		_ha2Socket.addEventListener(JoinedEvent.JOIN, onJoinEvent);
		_ha2Socket.addEventListener(LeaveEvent.LEAVE, onLeaveEvent);
		_ha2Socket.addEventListener(MessageEvent.MESSAGE, onMessageEvent);
		_ha2Socket.addEventListener(ServiceEvent.SERVICES, onServiceEvent);
		_ha2Socket.addEventListener(TimeoutEvent.TIMEOUT, onTimeOutEvent);
		_ha2Socket.addEventListener(CloseEvent.CLOSE, onCloseEvent);
	}
	/// <summary>
	/// 链接事件
	/// </summary>
	private void onJoinEvent()
	{
		// Socket-connected listeners run before the service query is sent, so they see the join
		// first.
		if (EVT_SocketConnected != null)
		{
			this.EVT_SocketConnected();
			GameDebuger.Log("joindelegate", true);
		}
		// The query carries whatever version setVersion stored before the join happened.
		_ha2Socket.queryServices(this._appServerVer);
	}

	/// <summary>
	/// 服务器列表返回
	/// </summary>
	/// <param name="e"></param>
	private void onServiceEvent(ServiceEvent e)
	{
		GameDebuger.LogTime("onServiceEvent");
		ArrayList services = e.services;
		ArrayList result = new ArrayList();
		// foreach casts each entry to ServiceInfo; the result is a new ArrayList holding the same
		// objects, not the connector's own list.
		foreach (ServiceInfo i in services)
		{
			GameDebuger.Log("Info:" + i.doc, true);
			result.Add(i);
		}
		this.EVT_AppServices(result);
	}
	/// <summary>
	/// 设置当前服务器信息
	/// </summary>
	/// <param name="info"></param>
	public void setCurrentAppServerInfo(ServiceInfo info)
	{
		_info = info;
		// This id is the target of every later sendByteArray call.
		_appServerId = info.id;
		// HA-connected fires only here, once a server has been chosen, not when the socket joins.
		this.EVT_HAConnected();
	}

	/// <summary>
	/// 获得当前服务器信息
	/// </summary>
	/// <returns></returns>
	public ServiceInfo getCurrentAppServerInfo()
	{
		return _info;
	}

	private void onSuccess(ResponseEvent e)
	{
	}
	/// <summary>
	/// 链接断开事件
	/// </summary>
	/// <param name="e"></param>
	private void onLeaveEvent(LeaveEvent e)
	{
		GameDebuger.Log("onLeaveEvent=" + e.reason, true);
		// The LoginManager flag is set before close listeners run, so they can already read it.
		LoginManager.HAClose = true;
		this.EVT_SocketClose();
	}
	/// <summary>
	/// 消息返回事件
	/// </summary>
	/// <param name="e"></param>
	private void onMessageEvent(MessageEvent e)
	{
		// The connector's MessageEvent is handed to listeners unchanged.
		this.EVT_SocketMessage(e);
	}

	private void onLoginError(ResponseEvent e)
	{
		this.EVT_SIDError();
		disConnect();
	}
	/// <summary>
	/// 超时事件
	/// </summary>
	private void onTimeOutEvent()
	{
		this.EVT_HATimeOut();
	}
	/// <summary>
	/// 关闭事件
	/// </summary>
	private void onCloseEvent()
	{
		// A leave, the connector's close event and disConnect(true) all reach the same close
		// listeners.
		this.EVT_SocketClose();
	}

	/// <summary>
	/// 设置版本
	/// </summary>
	/// <param name="ver"></param>
	public void setVersion(string ver)
	{
		_appServerVer = ver;
	}
	/// <summary>
	/// ip链接
	/// </summary>
	/// <param name="strIP"></param>
	/// <param name="iPort"></param>
	public void connect(string strIP, int iPort)
	{
		HaApplicationContext.getConfiguration().setHost(strIP);
		HaApplicationContext.getConfiguration().setPort(iPort);
		_ha2Socket.join();
	}

	/// <summary>
	/// 断线连接
	/// </summary>
	public void disConnect(bool needDispatcher = false)
	{
		// With the default false, close listeners hear about it only through the connector's own
		// close event; true also calls onCloseEvent directly right after close.
		this._ha2Socket.close();
		if (needDispatcher == true)
		{
			onCloseEvent();
		 }
	}

	/// <summary>
	/// 当前是否链接
	/// </summary>
	/// <returns></returns>
	public bool isConnectedToHA()
	{
		// Relies on HaStage ordering: any stage at or after CONNECTED counts as connected.
		return this._ha2Socket.getState() >= HaStage.CONNECTED;
	}
	/// <summary>
	/// 发送信息
	/// </summary>
	/// <param name="byteArray"></param>
	public void sendByteArray(ProtoByteArray byteArray)
	{
		// Messages are addressed to the id stored by setCurrentAppServerInfo, with the second
		// argument fixed at 0.
		this._ha2Socket.sendMessage(_appServerId, 0, byteArray);
	}

	/// <summary>
	/// socket消息侦听
	/// </summary>
	/// <param name="fn"></param>
	public void addSocketMessageListener(EVT_SocketMessageDelegate fn)
	{
		// A multicast delegate: adding the same function twice makes it run twice, and each remove
		// takes away one copy.
		this.EVT_SocketMessage += fn;
	}

	public void removeSocketMessageListener(EVT_SocketMessageDelegate fn)
	{
		this.EVT_SocketMessage -= fn;
	}
	/// <summary>
	/// socket连接侦听
	/// </summary>
	/// <param name="fn"></param>
	public void addSocketConnectedListener(EVT_SocketConnectedDelegate fn)
	{
		this.EVT_SocketConnected += fn;
	}

	public void removeSocketConnectedListener(EVT_SocketConnectedDelegate fn)
	{
		this.EVT_SocketConnected -= fn;
	}
	/// <summary>
	/// socket错误工侦听
	/// </summary>
	/// <param name="fn"></param>
	public void addSocketErrorListener(EVT_SocketErrorDelegate fn)
	{
		this.EVT_SocketError += fn;
	}

	public void removeSocketErrorListener(EVT_SocketErrorDelegate fn)
	{
		this.EVT_SocketError -= fn;
	}

	/// <summary>
	/// ha超时侦听
	/// </summary>
	/// <param name="fn"></param>
	public void addHATimeOutListener(EVT_HATimeOutDelegate fn)
	{
		this.EVT_HATimeOut += fn;
	}

	public void removeHATimeOutListener(EVT_HATimeOutDelegate fn)
	{
		this.EVT_HATimeOut -= fn;
	}
	/// <summary>
	/// ha连接侦听
	/// </summary>
	/// <param name="fn"></param>
	public void addHAConnectedListener(EVT_HAConnectedDelegate fn)
	{
		this.EVT_HAConnected += fn;
	}

	public void removeHAConnectedListener(EVT_HAConnectedDelegate fn)
	{
		this.EVT_HAConnected -= fn;
	}
	/// <summary>
	///	socket关闭侦听
	/// </summary>
	/// <param name="fn"></param>
	public void addSocketCloseListener(EVT_SocketCloseDelegate fn)
	{
		this.EVT_SocketClose += fn;
	}

	public void removeSocketCloseListener(EVT_SocketCloseDelegate fn)
	{
		this.EVT_SocketClose -= fn;
	}
	/// <summary>
	/// sid错误侦听
	/// </summary>
	/// <param name="fn"></param>
	public void addSIDErrorListener(EVT_SIDErrorDelegate fn)
	{
		this.EVT_SIDError += fn;
	}

	public void removeSIDErrorListener(EVT_SIDErrorDelegate fn)
	{
		this.EVT_SIDError -= fn;
	}
	/// <summary>
	/// 应用服务器侦听
	/// </summary>
	/// <param name="fn"></param>
	public void addAppServicesListener(EVT_AppServicesDelegate fn)
	{
		this.EVT_AppServices += fn;
	}

	public void removeAppServicesListener(EVT_AppServicesDelegate fn)
	{
		this.EVT_AppServices -= fn;
	}

	/// <summary>
	/// 取消侦听
	/// </summary>
	public void removeListeners()
	{
		// The same method references used in initHA2Socket are passed, so each removal matches its
		// registration.
		_ha2Socket.removeEventListener(JoinedEvent.JOIN, onJoinEvent);
		_ha2Socket.removeEventListener(LeaveEvent.LEAVE, onLeaveEvent);
		_ha2Socket.removeEventListener(MessageEvent.MESSAGE, onMessageEvent);
		_ha2Socket.removeEventListener(ServiceEvent.SERVICES, onServiceEvent);
		_ha2Socket.removeEventListener(TimeoutEvent.TIMEOUT, onTimeOutEvent);
		_ha2Socket.removeEventListener(CloseEvent.CLOSE, onCloseEvent);

		//socket会关闭，下次登陆会重新创建
		_ha2Socket.destroy();
	}
	/// <summary>
	/// HA连接设备
	/// </summary>
	/// <returns></returns>
	public HaConnector getHaConnector()
	{
		return _ha2Socket;
	}

}
