/*
 * Sends service requests through SocketManager over a real loopback socket and waits for the
 * answers on the frame loop. The server is either GameServerStub on a free port, or a gate thread
 * written here that speaks the packet format itself. ConnectTo writes the shipped server list into
 * a temp root with the test's port, then goes through ServerConfig, ServerManager and
 * SocketManager.connect. TickUntil pumps frames until an answer reaches its callback. Dispose
 * stops the stub, drops the socket, resets the server info and resource root, and deletes the temp
 * folder.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;
using GameServer;
using UnityEngine;
using Xunit;
using ProtobufUtilsNet = com.obrevel.xy.proto.ProtobufUtilsNet;

/// <summary>
/// A service request goes out through SocketManager over a real socket on 127.0.0.1 and its answer comes back
/// on the main thread (the frame loop). The client finds the server as the game does: the server list setting,
/// the chosen server in ServerManager, SocketManager.connect(host, port) as LoginManager.start calls it.
/// </summary>
public class NetworkTests : IDisposable
{
	/// <summary>
	/// The GUID makes each test's folder its own.
	/// </summary>
	readonly string _root = Path.Combine(Path.GetTempPath(), "NetworkTests-" + Guid.NewGuid().ToString("N"));

	public NetworkTests()
	{
		// xUnit builds a new instance for each test, so the client is set up before every test.
		Setup.Client();
	}

	public void Dispose()
	{
		GameServerStub.Stop();
		SocketManager.destroyInstance();
		ServerManager.Instance.SetServerInfo(null);
		Resources.SetRootFolder(null);
		Setup.Client();
		// DirectoryNotFoundException derives from IOException, so a test that never wrote the
		// folder still disposes.
		try { Directory.Delete(_root, true); } catch (IOException) { }
	}

	/// <summary>The shipped server list with its port set to the test's listener; then the game's own connect.</summary>
	void ConnectTo(int port)
	{
		string shipped = File.ReadAllText(Path.Combine(Setup.Root, "Data", "Resources", "Setting", "ServerList.txt"));
		string dir = Path.Combine(_root, "Data", "Resources", "Setting");
		Directory.CreateDirectory(dir);
		// Replaces every "port": n pair with the test's port, for example "port": 8080 becomes
		// "port": 51234, whatever the spacing after the colon.
		File.WriteAllText(Path.Combine(dir, "ServerList.txt"), Regex.Replace(shipped, "\"port\":\\s*\\d+", "\"port\": " + port));
		Application.SetRootFolder(_root);
		Resources.SetRootFolder(null);
		ServerConfig.Setup();
		// Only the first server of the list is used.
		ServerInfo server = ServerConfig.GetServerList()[0];
		ServerManager.Instance.SetServerInfo(server);
		// Drops any earlier link, so connect starts from a new SocketManager instance.
		SocketManager.destroyInstance();
		SocketManager.connect(server.host, server.port);
	}

	static int StartServer()
	{
		// Port 0 lets the stub pick a free port, and the returned port is the one ConnectTo writes
		// into the list.
		return GameServerStub.Start(0, Path.Combine(Setup.Root, "Data", "StaticData"));
	}

	static void TickUntil(Func<bool> done)
	{
		DateTime end = DateTime.UtcNow.AddSeconds(10);
		// Each pass advances the frame loop by 0.02 s and sleeps 5 ms so the socket's thread can
		// run. The deadline is 10 s of wall time.
		while (!done() && DateTime.UtcNow < end)
		{
			FrameLoop.Tick(0.02f);
			Thread.Sleep(5);
		}
		Assert.True(done(), "no answer within 10 s");
	}

	[Fact]
	public void LoginRequestIsAnsweredWithThePlayer()
	{
		ConnectTo(StartServer());
		GeneralResponse answer = null;
		// The same lambda takes both success and error, so any answer ends the wait. IsType then
		// tells which kind came.
		ServiceRequestAction.requestServer(PlayerService.newLogin("netrun", "127.0.0.1"), string.Empty, e => answer = e, e => answer = e);

		TickUntil(() => answer != null);
		XYPlayerDto player = Assert.IsType<XYPlayerDto>(answer);
		Assert.False(string.IsNullOrEmpty(player.id));
	}

	[Fact]
	public void RefusalReachesOnErrorWithItsCodeAndMessage()
	{
		ConnectTo(StartServer());
		GeneralResponse success = null;
		ErrorResponse error = null;
		// Not logged in yet: the server refuses.
		ServiceRequestAction.requestServer(PlayerService.random(1), string.Empty, e => success = e, e => error = e);

		TickUntil(() => error != null || success != null);
		Assert.Null(success);
		Assert.Equal(1, error.errorCode);
		Assert.Equal("请先登录", error.message);
	}

	/// <summary>After SocketManager drops its socket (relogin, exit), the next request opens a new link to the chosen server.</summary>
	[Fact]
	public void RequestAfterTheSocketWasDroppedOpensANewLink()
	{
		ConnectTo(StartServer());
		GeneralResponse first = null;
		ServiceRequestAction.requestServer(PlayerService.newLogin("netrun", "127.0.0.1"), string.Empty, e => first = e, e => first = e);
		TickUntil(() => first != null);

		// Drops the socket. The next request has to open a link again to the server chosen in
		// ServerManager.
		SocketManager.destroyInstance();
		GeneralResponse second = null;
		ServiceRequestAction.requestServer(PlayerService.newLogin("netrun", "127.0.0.1"), string.Empty, e => second = e, e => second = e);

		TickUntil(() => second != null);
		Assert.IsType<XYPlayerDto>(second);
	}

	/// <summary>A gate that pushes a WealthNotify, then answers the first request gzip-compressed.</summary>
	[Fact]
	public void PushedNotifyReachesItsListenerAndGzipReplyItsCallback()
	{
		// Port 0 makes the system assign a free port, which is read back from LocalEndpoint.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		// A background thread does not keep the process alive if the gate blocks.
		Thread gate = new Thread(() => PushAndZip(listener)) { IsBackground = true };
		gate.Start();
		ConnectTo(((IPEndPoint)listener.LocalEndpoint).Port);
		Excuter wealth = new Excuter();
		// The returned listener is unregistered in finally, so later tests do not deliver
		// WealthNotify to this Excuter.
		BaseDtoExcuteListener registered = ListenerRegister.regDtoExcuter(typeof(WealthNotify), wealth);
		GeneralResponse answer = null;
		ServiceRequestAction.requestServer(PlayerService.random(1), string.Empty, e => answer = e, e => answer = e);

		try
		{
			TickUntil(() => answer != null && wealth.dto != null);
			Assert.Equal(1234, Assert.IsType<WealthNotify>(wealth.dto).silver);
			Assert.Equal("压缩", Assert.IsType<PlayerNickNameDto>(answer).nickname);
		}
		finally
		{
			ListenerRegister.unRegDtoExcuter(registered);
			listener.Stop();
		}
	}

	class Excuter : IDtoListenerExcute
	{
		public object dto;
		public void ExcuteDto(object dto) { this.dto = dto; }
	}

	/// <summary>
	/// Follows the handshake order: read JOIN, answer JOINED, read QUERY, answer SERVICES. Then it
	/// reads the request, pushes the notify, and sends the reply gzipped. The final Read holds the
	/// link open until the client sends again or closes.
	/// </summary>
	static void PushAndZip(TcpListener listener)
	{
		using (TcpClient client = listener.AcceptTcpClient())
		{
			NetworkStream stream = client.GetStream();
			Read(stream); // JOIN
			ProtoByteArray joined = new ProtoByteArray();
			joined.WriteUnsignedInt(7);
			joined.WriteUnsignedInt(1);
			Write(stream, HaConnector.JOINED, joined.ToArray(), false);
			Read(stream); // QUERY
			ProtoByteArray services = new ProtoByteArray();
			services.WriteUnsignedInt(1);
			services.WriteUTF("xy");
			services.WriteUTF("test gate");
			Write(stream, HaConnector.SERVICES, services.ToArray(), false);
			ProtoByteArray message = Read(stream);
			// A message body holds a UTF string and an unsigned int ahead of the typed protobuf
			// payload, and the rest is the payload.
			message.ReadUTF();
			message.ReadUnsignedInt();
			byte[] payload = new byte[message.BytesAvailable];
			message.ReadBytes(payload, 0, payload.Length);
			GeneralRequest request = (GeneralRequest)ProtobufUtilsNet.parseTypedMessageFrom(payload);

			Write(stream, HaConnector.MESSAGE, Message(new WealthNotify { silver = 1234 }), false);
			// The reply carries the request's serial, which the client uses to route it to the
			// waiting callback.
			Write(stream, HaConnector.MESSAGE, Message(new PlayerNickNameDto { nickname = "压缩", serial = request.serial }), true);
			Read(stream);
		}
	}

	static byte[] Message(object dto)
	{
		// Builds the body in the same layout the gate reads: the UTF string, an unsigned int, then
		// the packed dto.
		byte[] data = ProtobufUtilsNet.packIntoData(dto);
		ProtoByteArray body = new ProtoByteArray();
		body.WriteUTF("xy");
		body.WriteUnsignedInt(0);
		body.WriteBytes(data, 0, data.Length);
		return body.ToArray();
	}

	static void Write(Stream stream, int type, byte[] body, bool gzip)
	{
		if (gzip)
		{
			MemoryStream zipped = new MemoryStream();
			// Only the body is compressed. The length below counts the compressed size.
			using (GZipStream zip = new GZipStream(zipped, CompressionMode.Compress)) zip.Write(body, 0, body.Length);
			body = zipped.ToArray();
		}
		ProtoByteArray packet = new ProtoByteArray();
		// The first field is the whole packet length, header plus body. A 10-byte body gives
		// HEADER_SIZE + 10.
		packet.WriteUnsignedInt((uint)(HaConnector.HEADER_SIZE + body.Length));
		packet.WriteUnsignedInt(0);
		packet.WriteUnsignedInt(7);
		// The packet type goes in the first byte of this field and the gzip flag in the last.
		packet.WriteBytes(new byte[] { (byte)type, 0, 0, (byte)(gzip ? HaConnector.FLAG_GZIP : 0) }, 0, 4);
		packet.WriteBytes(body, 0, body.Length);
		byte[] bytes = packet.ToArray();
		stream.Write(bytes, 0, bytes.Length);
	}

	/// <summary>One packet's body (the client sends plain bodies); null when the client has gone.</summary>
	static ProtoByteArray Read(Stream stream)
	{
		byte[] head = new byte[HaConnector.HEADER_SIZE];
		if (!Fill(stream, head)) return null;
		// The body size is the length from the header minus the header size.
		byte[] body = new byte[new ProtoByteArray(head).ReadUnsignedInt() - HaConnector.HEADER_SIZE];
		return Fill(stream, body) ? new ProtoByteArray(body) : null;
	}

	static bool Fill(Stream stream, byte[] buffer)
	{
		// Stream.Read may return fewer bytes than asked, so this loops. A return of zero or less
		// means the client has gone.
		for (int read = 0, n; read < buffer.Length; read += n)
		{
			n = stream.Read(buffer, read, buffer.Length - read);
			if (n <= 0) return false;
		}
		return true;
	}
}
