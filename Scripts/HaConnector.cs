using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// TCP connection to the HA gate that stands in front of the application servers.
///
/// Framing (all numbers big-endian). Every packet is a 16-byte PacketHeader, then the body:
///   size  uint32  whole packet length, header included
///   oid   uint32  sender: the client id the gate gave in JOINED (0 before), 0 from the gate
///   eid   uint32  receiver: the gate id from JOINED (0 before), the client id from the gate
///   type  uint8   packet type below
///   ttl   uint8   0
///   flags uint16  bit 0 set: the body is gzip-compressed (the client sends plain bodies and
///                 accepts both)
/// Strings are UTF: a uint16 byte count, then the UTF-8 bytes.
///   1 JOIN      client to gate  uint32 HA version, UTF client name
///   2 JOINED    gate to client  uint32 client id, uint32 gate id
///   3 QUERY     client to gate  UTF client version
///   4 SERVICES  gate to client  uint32 count, then count times UTF service id, UTF description
///   5 MESSAGE   both ways       UTF service id, uint32 route type, then the payload to the end
///   6 LEAVE     gate to client  UTF reason; the gate closes the connection after it
///   7 HEARTBEAT client to gate  empty; sent after getIdleInterval ms without traffic
/// The payload of a MESSAGE is what XSocket hands over: a protobuf-net GameObjectTypedMessage
/// (message code from ProtobufMap, protobuf bytes of the message).
///
/// The socket is read on a worker thread; events wait in a queue until dispatchEvents runs them
/// on the caller's (main) thread. What came after the frame's first message went out waits for
/// the next frame, as over a network: an answer never comes in the frame that asked for it.
/// </summary>
public class HaConnector
{
	public const int JOIN = 1;
	public const int JOINED = 2;
	public const int QUERY_SERVICES = 3;
	public const int SERVICES = 4;
	public const int MESSAGE = 5;
	public const int LEAVE = 6;
	public const int HEARTBEAT = 7;
	public const int FLAG_GZIP = 1;
	public const int HEADER_SIZE = 16;

	private Dictionary<string, List<Delegate>> _listeners = new Dictionary<string, List<Delegate>>();
	private Queue<KeyValuePair<string, object>> _events = new Queue<KeyValuePair<string, object>>();
	private object _writeLock = new object();
	private TcpClient _client;
	private NetworkStream _stream;
	private volatile HaStage _stage = HaStage.CLOSED;
	// Raised by close, so a worker of an older connection drops what it still reads.
	private volatile int _generation;
	// The frame that sent a message, and how many events had come before its first one went out.
	private int _sentFrame = -1;
	private int _ready;
	private DateTime _lastSend = DateTime.UtcNow;

	public void addEventListener(string type, Action listener) { add(type, listener); }
	public void addEventListener(string type, Action<LeaveEvent> listener) { add(type, listener); }
	public void addEventListener(string type, Action<MessageEvent> listener) { add(type, listener); }
	public void addEventListener(string type, Action<ServiceEvent> listener) { add(type, listener); }

	public void removeEventListener(string type, Action listener) { remove(type, listener); }
	public void removeEventListener(string type, Action<LeaveEvent> listener) { remove(type, listener); }
	public void removeEventListener(string type, Action<MessageEvent> listener) { remove(type, listener); }
	public void removeEventListener(string type, Action<ServiceEvent> listener) { remove(type, listener); }

	private void add(string type, Delegate listener)
	{
		List<Delegate> list;
		if (!_listeners.TryGetValue(type, out list))
		{
			list = new List<Delegate>();
			_listeners[type] = list;
		}
		list.Add(listener);
	}

	private void remove(string type, Delegate listener)
	{
		List<Delegate> list;
		if (_listeners.TryGetValue(type, out list))
		{
			list.Remove(listener);
		}
	}

	public HaStage getState()
	{
		return _stage;
	}

	/// <summary>
	/// Connects to the host and port of HaApplicationContext's configuration and joins the gate.
	/// Ends in JoinedEvent, TimeoutEvent or CloseEvent. Does nothing unless the stage is CLOSED.
	/// </summary>
	public void join()
	{
		if (_stage != HaStage.CLOSED)
		{
			return;
		}
		HaConfiguration config = HaApplicationContext.getConfiguration();
		_stage = HaStage.CONNECTING;
		int generation = _generation;
		string host = config.getHost();
		int port = config.getPort();
		Thread thread = new Thread(() => run(generation, host, port, config));
		thread.IsBackground = true;
		thread.Start();
	}

	public void queryServices(string version)
	{
		ProtoByteArray body = new ProtoByteArray();
		body.WriteUTF(version);
		send(QUERY_SERVICES, body);
	}

	/// <summary>
	/// Sends body to the application server serviceId. Dropped when the connection is not up.
	/// </summary>
	public void sendMessage(string serviceId, int routeType, ProtoByteArray message)
	{
		lock (_events)
		{
			if (_sentFrame != UnityEngine.Time.frameCount)
			{
				_sentFrame = UnityEngine.Time.frameCount;
				_ready = _events.Count;
			}
		}
		ProtoByteArray body = new ProtoByteArray();
		body.WriteUTF(serviceId);
		body.WriteUnsignedInt((uint)routeType);
		byte[] payload = message.ToArray();
		body.WriteBytes(payload, 0, payload.Length);
		send(MESSAGE, body);
	}

	/// <summary>
	/// Closes the connection from this side. No event is raised.
	/// </summary>
	public void close()
	{
		_generation++;
		_stage = HaStage.CLOSED;
		lock (_writeLock)
		{
			if (_client != null)
			{
				_client.Close();
			}
			_client = null;
			_stream = null;
		}
		lock (_events)
		{
			_events.Clear();
		}
	}

	/// <summary>
	/// Closes and forgets every listener; the connector is not used again.
	/// </summary>
	public void destroy()
	{
		close();
		_listeners.Clear();
	}

	/// <summary>
	/// Runs the queued events on the calling thread, in arrival order (in a frame that sent a
	/// message, those that had come before it), and sends a heartbeat when the link has been quiet
	/// for the idle interval.
	/// </summary>
	public void dispatchEvents()
	{
		if (_stage == HaStage.JOINED
			&& (DateTime.UtcNow - _lastSend).TotalMilliseconds >= HaApplicationContext.getConfiguration().getIdleInterval())
		{
			send(HEARTBEAT, new ProtoByteArray());
		}
		while (true)
		{
			KeyValuePair<string, object> e;
			lock (_events)
			{
				if (_events.Count == 0 || (_sentFrame == UnityEngine.Time.frameCount && _ready-- <= 0))
				{
					return;
				}
				e = _events.Dequeue();
			}
			List<Delegate> list;
			if (!_listeners.TryGetValue(e.Key, out list))
			{
				continue;
			}
			foreach (Delegate listener in list.ToArray())
			{
				if (listener is Action)
				{
					((Action)listener)();
				}
				else
				{
					listener.DynamicInvoke(e.Value);
				}
			}
		}
	}

	private void post(int generation, string type, object evt)
	{
		lock (_events)
		{
			if (generation == _generation)
			{
				_events.Enqueue(new KeyValuePair<string, object>(type, evt));
			}
		}
	}

	private void send(int type, ProtoByteArray body)
	{
		HaConfiguration config = HaApplicationContext.getConfiguration();
		byte[] data = body.ToArray();
		ProtoByteArray packet = new ProtoByteArray();
		packet.WriteUnsignedInt((uint)(HEADER_SIZE + data.Length));
		packet.WriteUnsignedInt(config.getClientId());
		packet.WriteUnsignedInt(config.getGateId());
		packet.WriteBytes(new byte[] { (byte)type, 0, 0, 0 }, 0, 4);
		packet.WriteBytes(data, 0, data.Length);
		byte[] bytes = packet.ToArray();
		lock (_writeLock)
		{
			if (_stream == null)
			{
				UnityEngine.Debug.LogWarning("HaConnector: not connected, packet " + type + " dropped");
				return;
			}
			try
			{
				_stream.Write(bytes, 0, bytes.Length);
				_lastSend = DateTime.UtcNow;
			}
			catch (Exception e)
			{
				UnityEngine.Debug.LogWarning("HaConnector: send failed " + e.Message);
			}
		}
	}

	private void run(int generation, string host, int port, HaConfiguration config)
	{
		TcpClient client = new TcpClient();
		try
		{
			if (!client.ConnectAsync(host, port).Wait(config.getConnectTimeout()))
			{
				client.Close();
				fail(generation, TimeoutEvent.TIMEOUT);
				return;
			}
		}
		catch (Exception)
		{
			client.Close();
			fail(generation, CloseEvent.CLOSE);
			return;
		}
		lock (_writeLock)
		{
			if (generation != _generation)
			{
				client.Close();
				return;
			}
			_client = client;
			_stream = client.GetStream();
			_stage = HaStage.CONNECTED;
		}
		ProtoByteArray join = new ProtoByteArray();
		join.WriteUnsignedInt(config.getHaVersion());
		join.WriteUTF(config.getClientName());
		send(JOIN, join);
		try
		{
			NetworkStream stream = client.GetStream();
			while (generation == _generation)
			{
				PacketHeader header;
				ProtoByteArray body = readPacket(stream, out header);
				if (body == null)
				{
					break;
				}
				if (!handle(generation, header, body, config))
				{
					return;
				}
			}
		}
		catch (Exception)
		{
		}
		fail(generation, CloseEvent.CLOSE);
	}

	/// <summary>
	/// Returns false once the gate has sent the client away.
	/// </summary>
	private bool handle(int generation, PacketHeader header, ProtoByteArray body, HaConfiguration config)
	{
		switch (header.type)
		{
			case JOINED:
				config.setClientId(body.ReadUnsignedInt());
				config.setGateId(body.ReadUnsignedInt());
				if (generation == _generation)
				{
					_stage = HaStage.JOINED;
				}
				post(generation, JoinedEvent.JOIN, null);
				break;
			case SERVICES:
				uint count = body.ReadUnsignedInt();
				ArrayList services = new ArrayList();
				for (uint i = 0; i < count; i++)
				{
					string id = body.ReadUTF();
					services.Add(new ServiceInfo(id, body.ReadUTF()));
				}
				post(generation, ServiceEvent.SERVICES, new ServiceEvent(services));
				break;
			case MESSAGE:
				string serviceId = body.ReadUTF();
				body.ReadUnsignedInt();
				byte[] payload = new byte[body.BytesAvailable];
				body.ReadBytes(payload, 0, payload.Length);
				post(generation, MessageEvent.MESSAGE, new MessageEvent(serviceId, new ProtoByteArray(payload)));
				break;
			case LEAVE:
				post(generation, LeaveEvent.LEAVE, new LeaveEvent(body.ReadUTF()));
				lock (_writeLock)
				{
					if (generation == _generation)
					{
						_generation++;
						_stage = HaStage.CLOSED;
						_client.Close();
						_client = null;
						_stream = null;
					}
				}
				return false;
		}
		return true;
	}

	private void fail(int generation, string type)
	{
		lock (_writeLock)
		{
			if (generation != _generation)
			{
				return;
			}
			_stage = HaStage.CLOSED;
			if (_client != null)
			{
				_client.Close();
			}
			_client = null;
			_stream = null;
		}
		post(generation, type, null);
		// Later events of this connection are not wanted; the next join starts a new generation.
		_generation++;
	}

	/// <summary>
	/// Reads one whole packet; null at the end of the stream.
	/// </summary>
	private static ProtoByteArray readPacket(Stream stream, out PacketHeader header)
	{
		header = null;
		byte[] head = new byte[HEADER_SIZE];
		if (!readFully(stream, head))
		{
			return null;
		}
		header = new PacketHeader();
		ProtoByteArray h = new ProtoByteArray(head);
		header.size = h.ReadUnsignedInt();
		header.oid = h.ReadUnsignedInt();
		header.eid = h.ReadUnsignedInt();
		header.type = head[12];
		header.ttl = head[13];
		header.flags = head[14] << 8 | head[15];
		if (header.size < HEADER_SIZE)
		{
			throw new IOException("bad packet size " + header.size);
		}
		byte[] body = new byte[header.size - HEADER_SIZE];
		if (!readFully(stream, body))
		{
			return null;
		}
		if ((header.flags & FLAG_GZIP) != 0)
		{
			using (GZipStream zip = new GZipStream(new MemoryStream(body), CompressionMode.Decompress))
			using (MemoryStream plain = new MemoryStream())
			{
				zip.CopyTo(plain);
				body = plain.ToArray();
			}
		}
		return new ProtoByteArray(body);
	}

	private static bool readFully(Stream stream, byte[] buffer)
	{
		int read = 0;
		while (read < buffer.Length)
		{
			int n = stream.Read(buffer, read, buffer.Length - read);
			if (n <= 0)
			{
				return false;
			}
			read += n;
		}
		return true;
	}
}
