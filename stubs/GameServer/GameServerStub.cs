// Stand-in for the game server (not the real server): the HA gate and one application server on 127.0.0.1,
// speaking the client's framing (HaConnector states it) and answering its protobuf requests from Actions.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using cn.gecko.broadcast;
using ProtobufUtilsNet = com.obrevel.xy.proto.ProtobufUtilsNet;

namespace GameServer
{
	public static class GameServerStub
	{
		/// <summary>The one application server the gate lists.</summary>
		public const string SERVICE_ID = "xy";
		const int GATE_ID = 1;

		static TcpListener s_Listener;
		static readonly List<TcpClient> s_Clients = new List<TcpClient>();
		static readonly Dictionary<Session, KeyValuePair<Stream, uint>> s_Sessions = new Dictionary<Session, KeyValuePair<Stream, uint>>();
		static int s_NextClientId;
		static Actions s_Actions;
		static string s_WebDir;

		/// <summary>Listens on 127.0.0.1:port (0: any free port) and returns the bound port. Static tables come from dataDir
		/// (default: the StaticData folder beside this program); the web pages of the operator's addresses from the Web
		/// folder beside it.</summary>
		public static int Start(int port, string dataDir = null)
		{
			Stop();
			dataDir = dataDir ?? Path.Combine(AppContext.BaseDirectory, "StaticData");
			s_WebDir = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(dataDir).TrimEnd(Path.DirectorySeparatorChar)), "Web");
			s_Actions = new Actions(new StaticTables(dataDir), new PlayerStore());
			s_Listener = new TcpListener(IPAddress.Loopback, port);
			s_Listener.Start();
			TcpListener listener = s_Listener;
			Thread accept = new Thread(() => AcceptLoop(listener)) { IsBackground = true, Name = "GameServerStub accept" };
			accept.Start();
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		/// <summary>The port listened on; 0 while stopped.</summary>
		public static int Port { get { TcpListener l = s_Listener; return l == null ? 0 : ((IPEndPoint)l.LocalEndpoint).Port; } }

		/// <summary>Closes the listener and every connection; the player state is dropped.</summary>
		public static void Stop()
		{
			if (s_Listener != null) s_Listener.Stop();
			s_Listener = null;
			lock (s_Clients)
			{
				foreach (TcpClient c in s_Clients) c.Close();
				s_Clients.Clear();
			}
		}

		static void AcceptLoop(TcpListener listener)
		{
			while (true)
			{
				TcpClient client;
				try { client = listener.AcceptTcpClient(); }
				catch (Exception) { return; }
				lock (s_Clients) s_Clients.Add(client);
				Actions actions = s_Actions;
				Thread t = new Thread(() => Serve(client, actions)) { IsBackground = true, Name = "GameServerStub client" };
				t.Start();
			}
		}

		static void Serve(TcpClient client, Actions actions)
		{
			uint clientId = (uint)Interlocked.Increment(ref s_NextClientId);
			Session session = new Session();
			NetworkStream stream = null;
			try
			{
				stream = client.GetStream();
				lock (s_Sessions) s_Sessions[session] = new KeyValuePair<Stream, uint>(stream, clientId);
				while (true)
				{
					int type;
					ProtoByteArray body = ReadPacket(stream, out type);
					if (body == null) break;
					switch (type)
					{
						case HaConnector.JOIN:
							body.ReadUnsignedInt();
							Log("join " + clientId + " " + body.ReadUTF());
							ProtoByteArray joined = new ProtoByteArray();
							joined.WriteUnsignedInt(clientId);
							joined.WriteUnsignedInt(GATE_ID);
							Send(stream, clientId, HaConnector.JOINED, joined);
							break;
						case HaConnector.QUERY_SERVICES:
							ProtoByteArray services = new ProtoByteArray();
							services.WriteUnsignedInt(1);
							services.WriteUTF(SERVICE_ID);
							services.WriteUTF("game server stand-in");
							Send(stream, clientId, HaConnector.SERVICES, services);
							break;
						case HaConnector.MESSAGE:
							string serviceId = body.ReadUTF();
							body.ReadUnsignedInt();
							byte[] payload = new byte[body.BytesAvailable];
							body.ReadBytes(payload, 0, payload.Length);
							GeneralResponse reply = Answer(actions, session, payload);
							lock (stream)
							{
								if (reply != null) SendMessage(stream, clientId, serviceId, reply);
								foreach (object notify in session.notifies) SendMessage(stream, clientId, serviceId, notify);
							}
							session.notifies.Clear();
							break;
					}
				}
			}
			catch (Exception e)
			{
				if (!(e is IOException || e is ObjectDisposedException)) Log("connection " + clientId + ": " + e);
			}
			lock (s_Sessions) s_Sessions.Remove(session);
			if (session.player != null) session.player.offlineAt = DateTime.UtcNow;
			if (session.player != null && !string.IsNullOrEmpty(session.player.nickname))
			{
				// the others in the scene see the role go off line
				com.obrevel.xy.modules.scene.dto.LeaveSceneNotify leave = new com.obrevel.xy.modules.scene.dto.LeaveSceneNotify();
				leave.scene = new com.obrevel.xy.modules.scene.dto.ShortSceneDto { id = session.player.sceneId };
				leave.player = new com.obrevel.xy.modules.player.dto.ShortXYPlayerDto { id = session.player.id, nickname = session.player.nickname };
				PushToScene(session, leave);
			}
			lock (s_Clients) s_Clients.Remove(client);
			client.Close();
		}

		/// <summary>Sends notify now to every other logged-in session whose role stands in the same scene as from's.</summary>
		public static void PushToScene(Session from, object notify)
		{
			foreach (KeyValuePair<Session, KeyValuePair<Stream, uint>> other in OthersInScene(from))
			{
				lock (other.Value.Key)
				{
					try { SendMessage(other.Value.Key, other.Value.Value, SERVICE_ID, notify); }
					catch (IOException) { }
					catch (ObjectDisposedException) { }
				}
			}
		}

		/// <summary>Sends notify now to the session of the role with that id; false when that role is not logged in.</summary>
		public static bool PushTo(string playerId, object notify)
		{
			KeyValuePair<Stream, uint> link = default(KeyValuePair<Stream, uint>);
			lock (s_Sessions)
			{
				foreach (KeyValuePair<Session, KeyValuePair<Stream, uint>> s in s_Sessions)
				{
					if (s.Key.player != null && s.Key.player.id == playerId) link = s.Value;
				}
			}
			if (link.Key == null) return false;
			lock (link.Key)
			{
				try { SendMessage(link.Key, link.Value, SERVICE_ID, notify); }
				catch (IOException) { return false; }
				catch (ObjectDisposedException) { return false; }
			}
			return true;
		}

		/// <summary>The role of that name on a connected session; null when none is on line.</summary>
		public static PlayerState PlayerOnline(string nickname)
		{
			lock (s_Sessions)
			{
				foreach (Session s in s_Sessions.Keys)
					if (s.player != null && s.player.nickname == nickname) return s.player;
			}
			return null;
		}

		/// <summary>The roles of the other sessions in from's scene.</summary>
		public static List<PlayerState> PlayersInScene(Session from)
		{
			List<PlayerState> list = new List<PlayerState>();
			foreach (KeyValuePair<Session, KeyValuePair<Stream, uint>> other in OthersInScene(from)) list.Add(other.Key.player);
			return list;
		}

		static List<KeyValuePair<Session, KeyValuePair<Stream, uint>>> OthersInScene(Session from)
		{
			List<KeyValuePair<Session, KeyValuePair<Stream, uint>>> list = new List<KeyValuePair<Session, KeyValuePair<Stream, uint>>>();
			lock (s_Sessions)
			{
				foreach (KeyValuePair<Session, KeyValuePair<Stream, uint>> s in s_Sessions)
				{
					PlayerState p = s.Key.player;
					if (s.Key != from && p != null && from.player != null && p != from.player && !string.IsNullOrEmpty(p.nickname) && p.sceneId == from.player.sceneId)
						list.Add(s);
				}
			}
			return list;
		}

		static GeneralResponse Answer(Actions actions, Session session, byte[] payload)
		{
			GeneralRequest request = ProtobufUtilsNet.parseTypedMessageFrom(payload) as GeneralRequest;
			if (request == null)
			{
				Log("unreadable message");
				return null;
			}
			GeneralResponse reply;
			try { reply = actions.Handle(session, request); }
			catch (Exception e)
			{
				Log(request.action + " failed: " + e);
				reply = Actions.Error(e.Message);
			}
			reply.serial = request.serial;
			if (reply is ErrorResponse) ((ErrorResponse)reply).serialCode = request.serial;
			return reply;
		}

		static void SendMessage(Stream stream, uint clientId, string serviceId, object message)
		{
			byte[] data = ProtobufUtilsNet.packIntoData(message);
			if (data == null)
			{
				Log("cannot pack " + message.GetType());
				return;
			}
			ProtoByteArray body = new ProtoByteArray();
			body.WriteUTF(serviceId);
			body.WriteUnsignedInt(0);
			body.WriteBytes(data, 0, data.Length);
			Send(stream, clientId, HaConnector.MESSAGE, body);
		}

		static void Send(Stream stream, uint clientId, int type, ProtoByteArray body)
		{
			byte[] data = body.ToArray();
			ProtoByteArray packet = new ProtoByteArray();
			packet.WriteUnsignedInt((uint)(HaConnector.HEADER_SIZE + data.Length));
			packet.WriteUnsignedInt(0);
			packet.WriteUnsignedInt(clientId);
			packet.WriteBytes(new byte[] { (byte)type, 0, 0, 0 }, 0, 4);
			packet.WriteBytes(data, 0, data.Length);
			byte[] bytes = packet.ToArray();
			lock (stream) stream.Write(bytes, 0, bytes.Length);
		}

		/// <summary>One whole packet (body unzipped when its flag says so); null at the end of the stream.</summary>
		static ProtoByteArray ReadPacket(Stream stream, out int type)
		{
			type = 0;
			byte[] head = new byte[HaConnector.HEADER_SIZE];
			if (!ReadFully(stream, head)) return null;
			if (ServeHttp(stream, head)) return null;
			uint size = new ProtoByteArray(head).ReadUnsignedInt();
			if (size < HaConnector.HEADER_SIZE) throw new IOException("bad packet size " + size);
			type = head[12];
			byte[] body = new byte[size - HaConnector.HEADER_SIZE];
			if (!ReadFully(stream, body)) return null;
			if ((head[15] & HaConnector.FLAG_GZIP) != 0)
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

		/// <summary>A web request (the client's web addresses point here) is read to the end of its head and answered with
		/// the file of its path (query left off) under the Web folder, or refused with 404, as a web server without that page
		/// does; true when the bytes were one.</summary>
		static bool ServeHttp(Stream stream, byte[] head)
		{
			string start = System.Text.Encoding.ASCII.GetString(head);
			if (!start.StartsWith("GET ") && !start.StartsWith("POST ") && !start.StartsWith("HEAD ")) return false;
			System.Text.StringBuilder text = new System.Text.StringBuilder(start);
			int b;
			while (!text.ToString().EndsWith("\r\n\r\n") && (b = stream.ReadByte()) >= 0) text.Append((char)b);
			string path = text.ToString().Split(' ')[1].Split('?')[0];
			string file = Path.GetFullPath(Path.Combine(s_WebDir, Uri.UnescapeDataString(path).TrimStart('/')));
			byte[] page = file.StartsWith(s_WebDir) && File.Exists(file) ? File.ReadAllBytes(file) : null;
			Log("web request " + path + (page != null ? "" : " refused"));
			string status = page != null ? "200 OK" : "404 Not Found";
			byte[] reply = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + (page != null ? page.Length : 0) + "\r\nConnection: close\r\n\r\n");
			stream.Write(reply, 0, reply.Length);
			if (page != null) stream.Write(page, 0, page.Length);
			return true;
		}

		static bool ReadFully(Stream stream, byte[] buffer)
		{
			int read = 0;
			while (read < buffer.Length)
			{
				int n = stream.Read(buffer, read, buffer.Length - read);
				if (n <= 0) return false;
				read += n;
			}
			return true;
		}

		internal static void Log(string text)
		{
			Console.Error.WriteLine("[server] " + text);
		}
	}
}
