using System;
using System.Collections;
using System.Collections.Generic;
using cn.gecko.broadcast;
using ProtobufUtilsNet = com.obrevel.xy.proto.ProtobufUtilsNet;
using UnityEngine;

/// <summary>
/// The game's link to its application server, over an HASocket. A request gets the next serial,
/// is packed by ProtobufUtilsNet into a GameObjectTypedMessage (message code from ProtobufMap,
/// protobuf-net bytes) and sent as one HA MESSAGE (HaConnector describes the framing). A reply is
/// a GeneralResponse (or subclass) carrying the same serial: ErrorResponse goes to onError,
/// anything else to onSuccess. Every other message is a push and goes to each MessageProcessor
/// whose getEventType is the full name of its class. Requests made before the link is up wait
/// and go out once it is. Everything runs on the main thread, in update, which XSocketMsgSyn
/// calls every frame.
/// </summary>
public class XSocket
{
	/// <summary>
	/// Set by the data tools: static data is always fetched from the server, never from the cache.
	/// </summary>
	public static bool IsToolMode = false;
	/// <summary>
	/// True while an application server is selected and the connection is up.
	/// </summary>
	public static bool IsOnLink = false;
	/// <summary>
	/// Milliseconds a request waits for its reply (counted from the call) before onTimeout.
	/// </summary>
	public const int REQUEST_TIMEOUT = 15000;

	private class Pending
	{
		public GeneralRequest request;
		public ActionCallback callback;
		public DateTime time;
	}

	private static int _serial = 0;

	// This socket's own link state: IsOnLink is shared and may still tell of a socket SocketManager dropped.
	private bool _linked;

	private HASocket _ha;
	private XSocketMsgSyn _syn;
	private List<MessageProcessor> _processors = new List<MessageProcessor>();
	private Dictionary<int, Pending> _sent = new Dictionary<int, Pending>();
	private List<Pending> _waiting = new List<Pending>();

	public XSocket()
	{
	}

	/// <summary>
	/// Opens the link to ip:port. With no ip or a negative port the address is the server chosen
	/// in ServerManager (its host and port); with no server chosen, the one the last connect used.
	/// </summary>
	public void connect(string ip = "", int port = -100)
	{
		HaConfiguration config = HaApplicationContext.getConfiguration();
		ServerInfo server = ServerManager.Instance.GetServerInfo();
		if (string.IsNullOrEmpty(ip))
		{
			ip = server != null ? server.host : config.getHost();
		}
		if (port < 0)
		{
			port = server != null ? server.port : config.getPort();
		}
		if (_ha != null)
		{
			_ha.removeListeners();
		}
		IsOnLink = false;
		_linked = false;
		if (_syn == null)
		{
			GameObject go = new GameObject("XSocketMsgSyn");
			_syn = go.AddComponent<XSocketMsgSyn>();
			_syn.socket = this;
		}
		_ha = new HASocket();
		_ha.addAppServicesListener(onServices);
		_ha.addHAConnectedListener(onLinked);
		_ha.addSocketMessageListener(onMessage);
		_ha.addSocketCloseListener(onClosed);
		_ha.addHATimeOutListener(onClosed);
		_ha.addSIDErrorListener(onClosed);
		_ha.connect(ip, port);
	}

	public void addMessageProcessor(MessageProcessor p)
	{
		if (p != null)
		{
			_processors.Add(p);
		}
	}

	public void removeMessageProcessor(MessageProcessor p)
	{
		_processors.Remove(p);
	}

	/// <summary>
	/// Sends req and calls callback once with its outcome. Before the first connect this opens the
	/// link to the configured address.
	/// </summary>
	public void send(GeneralRequest req, ActionCallback callback)
	{
		Pending p = new Pending();
		p.request = req;
		p.callback = callback;
		p.time = DateTime.UtcNow;
		req.serial = ++_serial;
		if (_linked)
		{
			sendNow(p);
			return;
		}
		_waiting.Add(p);
		if (_ha == null)
		{
			connect();
		}
	}

	/// <summary>
	/// Runs the connection's events and times out requests left unanswered.
	/// </summary>
	public void update()
	{
		if (_ha != null)
		{
			_ha.getHaConnector().dispatchEvents();
		}
		DateTime now = DateTime.UtcNow;
		List<Pending> late = new List<Pending>();
		foreach (Pending p in _sent.Values)
		{
			if ((now - p.time).TotalMilliseconds > REQUEST_TIMEOUT)
			{
				late.Add(p);
			}
		}
		foreach (Pending p in _waiting)
		{
			if ((now - p.time).TotalMilliseconds > REQUEST_TIMEOUT)
			{
				late.Add(p);
			}
		}
		foreach (Pending p in late)
		{
			_sent.Remove(p.request.serial);
			_waiting.Remove(p);
			Debug.LogWarning("request timeout " + p.request.action + " serial=" + p.request.serial);
			if (p.callback != null)
			{
				p.callback.onTimeout();
			}
		}
	}

	private void sendNow(Pending p)
	{
		byte[] data = ProtobufUtilsNet.packIntoData(p.request);
		if (data == null)
		{
			ErrorResponse error = new ErrorResponse();
			error.serial = p.request.serial;
			error.message = "cannot pack request " + p.request.action;
			if (p.callback != null)
			{
				p.callback.onError(error);
			}
			return;
		}
		_sent[p.request.serial] = p;
		_ha.sendByteArray(new ProtoByteArray(data));
	}

	/// <summary>
	/// The first application server the gate lists is used.
	/// </summary>
	private void onServices(ArrayList services)
	{
		if (services.Count == 0)
		{
			Debug.LogError("no application server");
			onClosed();
			return;
		}
		_ha.setCurrentAppServerInfo((ServiceInfo)services[0]);
	}

	private void onLinked()
	{
		IsOnLink = true;
		_linked = true;
		List<Pending> waiting = _waiting;
		_waiting = new List<Pending>();
		foreach (Pending p in waiting)
		{
			sendNow(p);
		}
	}

	private void onMessage(MessageEvent e)
	{
		object message = ProtobufUtilsNet.parseTypedMessageFrom(e.message.ToArray());
		if (message == null)
		{
			Debug.LogError("unreadable message from " + e.serviceId);
			return;
		}
		GeneralResponse response = message as GeneralResponse;
		Pending p;
		if (response != null && response.serial != 0 && _sent.TryGetValue(response.serial, out p))
		{
			_sent.Remove(response.serial);
			if (p.callback == null)
			{
				return;
			}
			if (response is ErrorResponse)
			{
				p.callback.onError((ErrorResponse)response);
			}
			else
			{
				p.callback.onSuccess(response);
			}
			return;
		}
		string type = message.GetType().ToString();
		foreach (MessageProcessor processor in _processors.ToArray())
		{
			if (processor.getEventType() == type)
			{
				processor.process(message);
			}
		}
	}

	/// <summary>
	/// The link is gone: requests still waiting get onTimeout, unless XSocketMsgSyn.CheckConnected
	/// is off (the game is leaving on purpose), then they are dropped.
	/// </summary>
	private void onClosed()
	{
		IsOnLink = false;
		_linked = false;
		List<Pending> lost = new List<Pending>(_sent.Values);
		lost.AddRange(_waiting);
		_sent.Clear();
		_waiting.Clear();
		if (!XSocketMsgSyn.CheckConnected)
		{
			return;
		}
		Debug.LogWarning("connection lost, " + lost.Count + " request(s) unanswered");
		foreach (Pending p in lost)
		{
			if (p.callback != null)
			{
				p.callback.onTimeout();
			}
		}
	}
}
