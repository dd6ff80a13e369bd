using System;
using System.Collections.Generic;
using MiniJSON;
using UnityEngine;

/// <summary>
/// The list of game servers, read from the settings file Resources "Setting/ServerList" (a JSON
/// object {"apkServerPath": "...", "resServerPath": "...", "list": [{"name", "accessId", "serviceId", "runState",
/// "recommend", "host", "port", "loginUrl", "payUrl", "node", "limitVer", "limitMaxVer",
/// "dboState"}, ...]}). onServerListReturn is called once the list is read.
/// </summary>
public class ServerConfig
{
	private const string SERVER_LIST_PATH = "Setting/ServerList";

	public delegate void OnServerListReturn();

	public static OnServerListReturn onServerListReturn;

	/// <summary>Where new application packages are downloaded from.</summary>
	public static string ApkServerPath = string.Empty;

	/// <summary>Where the resource data and asset packages are downloaded from.</summary>
	public static string ResServerPath = string.Empty;

	private static List<ServerInfo> _servers = new List<ServerInfo>();

	public static void Setup()
	{
		_servers = new List<ServerInfo>();
		TextAsset text = ResourceLoader.Load(SERVER_LIST_PATH, "txt", false) as TextAsset;
		Dictionary<string, object> json = text == null ? null : Json.Deserialize(text.text) as Dictionary<string, object>;
		if (json != null)
		{
			ApkServerPath = ReadString(json, "apkServerPath", ApkServerPath);
			ResServerPath = ReadString(json, "resServerPath", ResServerPath);
			List<object> list = json.ContainsKey("list") ? json["list"] as List<object> : null;
			if (list != null)
			{
				foreach (object item in list)
				{
					Dictionary<string, object> dict = item as Dictionary<string, object>;
					if (dict != null)
					{
						_servers.Add(Parse(dict));
					}
				}
			}
		}
		else
		{
			GameDebuger.Log("ServerConfig: no server list " + SERVER_LIST_PATH, true);
		}
		if (onServerListReturn != null)
		{
			onServerListReturn();
		}
	}

	private static ServerInfo Parse(Dictionary<string, object> dict)
	{
		ServerInfo info = new ServerInfo();
		info.name = ReadString(dict, "name", string.Empty);
		info.accessId = ReadInt(dict, "accessId", 0);
		info.serviceId = ReadInt(dict, "serviceId", 0);
		info.runState = ReadInt(dict, "runState", 1);
		info.recommend = ReadInt(dict, "recommend", 0);
		info.host = ReadString(dict, "host", string.Empty);
		info.port = ReadInt(dict, "port", 0);
		info.loginUrl = ReadString(dict, "loginUrl", string.Empty);
		info.payUrl = ReadString(dict, "payUrl", string.Empty);
		info.node = ReadString(dict, "node", string.Empty);
		info.limitVer = ReadInt(dict, "limitVer", 0);
		info.limitMaxVer = ReadInt(dict, "limitMaxVer", 0);
		info.dboState = ReadInt(dict, "dboState", 1);
		return info;
	}

	private static string ReadString(Dictionary<string, object> dict, string key, string defaultValue)
	{
		object value;
		return dict.TryGetValue(key, out value) && value != null ? value.ToString() : defaultValue;
	}

	private static int ReadInt(Dictionary<string, object> dict, string key, int defaultValue)
	{
		object value;
		if (dict.TryGetValue(key, out value) && value != null)
		{
			return Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
		}
		return defaultValue;
	}

	public static List<ServerInfo> GetServerList()
	{
		return _servers;
	}

	/// <summary>The server of that name, or of that service id; null when none.</summary>
	public static ServerInfo GetServerInfo(string nameOrId)
	{
		foreach (ServerInfo info in _servers)
		{
			if (info.name == nameOrId || info.serviceId.ToString() == nameOrId)
			{
				return info;
			}
		}
		return null;
	}
}
