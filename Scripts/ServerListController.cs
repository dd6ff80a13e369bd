using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The server choice of the login screen: shows the chosen server (the last one played, else the
/// recommended one, else the first), lets the player step through the list, starts the game on
/// it and shows the login queue.
/// </summary>
public class ServerListController : MonoBehaviour
{
	public delegate void Method();

	public UILabel serverNameLabel;
	public UILabel queueLabel;

	private Method _startGameMethod;
	private Method _returnMethod;
	private int _index = -1;

	public void SetupStartGameMethod(Method method)
	{
		_startGameMethod = method;
	}

	public void SetupReturnMethod(Method method)
	{
		_returnMethod = method;
	}

	public void StartSelectServerList()
	{
		List<ServerInfo> servers = ServerConfig.GetServerList();
		_index = -1;
		ServerInfo last = ServerConfig.GetServerInfo(PlayerPrefs.GetString("lastServerName"));
		for (int i = 0; i < servers.Count; i++)
		{
			if (servers[i] == last)
			{
				_index = i;
				break;
			}
			if (_index < 0 && servers[i].recommend == 1)
			{
				_index = i;
			}
		}
		if (_index < 0 && servers.Count > 0)
		{
			_index = 0;
		}
		if (queueLabel != null)
		{
			queueLabel.text = string.Empty;
		}
		ShowServer();
	}

	private void ShowServer()
	{
		List<ServerInfo> servers = ServerConfig.GetServerList();
		ServerInfo info = _index >= 0 && _index < servers.Count ? servers[_index] : null;
		ServerManager.Instance.SetServerInfo(info);
		if (serverNameLabel != null)
		{
			serverNameLabel.text = info == null ? I18nMessagesManager.gettext("没有服务器") : info.name;
		}
	}

	/// <summary>Button: the next server of the list.</summary>
	public void OnNextServerClick()
	{
		int count = ServerConfig.GetServerList().Count;
		if (count > 0)
		{
			_index = (_index + 1) % count;
			ShowServer();
		}
	}

	/// <summary>Button: start the game on the chosen server.</summary>
	public void OnStartGameClick()
	{
		ServerInfo info = ServerManager.Instance.GetServerInfo();
		if (info == null)
		{
			return;
		}
		if (info.dboState == 0)
		{
			TipManager.AddRedTip(I18nMessagesManager.gettext("服务器维护中"));
			return;
		}
		PlayerPrefs.SetString("lastServerName", info.name);
		PlayerPrefs.SetString("lastServerId", info.serviceId.ToString());
		PlayerPrefs.Save();
		if (_startGameMethod != null)
		{
			_startGameMethod();
		}
	}

	/// <summary>Button: back.</summary>
	public void OnReturnClick()
	{
		if (_returnMethod != null)
		{
			_returnMethod();
		}
	}

	public void LoginQueue(int waitCd, int waitCount)
	{
		if (queueLabel != null)
		{
			queueLabel.text = AppUtils.toText(I18nMessagesManager.gettext("排队中：前面还有{}人，预计等待{}秒"), waitCount, waitCd);
		}
	}
}
