using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The HA configuration kept in memory: host and port are set before join, client and gate ids
/// are given by the gate when it accepts the join. Traffic is not encrypted (method 0, no key).
/// </summary>
public class HaDefaultConfiguration : HaConfiguration
{
	private string _host = "127.0.0.1";
	private int _port;
	private uint _clientId;
	private uint _gateId;
	private string _localIp = string.Empty;
	private int _localPort;
	private Dictionary<string, string> _channelProperties = new Dictionary<string, string>();
	private Dictionary<string, string> _clientProperties = new Dictionary<string, string>();

	public uint getHaVersion() { return 1; }

	public string getHost() { return _host; }

	public void setHost(string host) { _host = host; }

	public int getPort() { return _port; }

	public void setPort(int port) { _port = port; }

	/// <summary>
	/// Milliseconds.
	/// </summary>
	public int getConnectTimeout() { return 10000; }

	public ArrayList getSupportEncryptMethods() { return new ArrayList { 0u }; }

	public uint getAllowedEncryptMethod() { return 0; }

	public ProtoByteArray getEncryptKey() { return null; }

	/// <summary>
	/// Milliseconds without traffic after which the connector sends a heartbeat.
	/// </summary>
	public int getIdleInterval() { return 30000; }

	public Dictionary<string, string> getCreateChannelProperties() { return _channelProperties; }

	public Dictionary<string, string> getClientProperties() { return _clientProperties; }

	public string getClientName() { return "xyclient"; }

	public uint getClientId() { return _clientId; }

	public uint getGateId() { return _gateId; }

	public void setClientId(uint id) { _clientId = id; }

	public void setGateId(uint id) { _gateId = id; }

	public void setLocalIp(string ip) { _localIp = ip; }

	public string getLocalIp() { return _localIp; }

	public void setLocalPort(int port) { _localPort = port; }

	public int getLocalPort() { return _localPort; }
}
