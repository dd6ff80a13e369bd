using System;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;
using UnityEngine;

/// <summary>
/// Enters a game server: connects, logs the account in (waiting in the queue when the server is
/// full), loads the static data and tells the login screen through its callbacks. Afterwards it
/// watches the link: a closed link or a login of the same account elsewhere sends the player back
/// to the login.
/// </summary>
public class LoginManager : MonoBehaviour
{
	public delegate void FinishedLogin();
	public delegate void LoginMessage(string msg);
	public delegate void LoginData(string msg, int percent);
	public delegate void LoginQueue(LoginQueuePlayerDto dto);
	public delegate void CallOnTokenExit();
	public delegate void CallBackReLoginSuccess();

	/// <summary>Set by the socket when the HA link closed.</summary>
	public static bool HAClose = false;

	/// <summary>Set when the server says the account logged in elsewhere.</summary>
	public static bool DuplicateLogin = false;

	private static LoginManager _instance;

	public static LoginManager Instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject go = new GameObject("LoginManagerCore");
				DontDestroyOnLoad(go);
				_instance = go.AddComponent<LoginManager>();
			}
			return _instance;
		}
	}

	public FinishedLogin finishedLogin;
	public LoginMessage loginMessage;
	public LoginData loginData;
	public LoginQueue loginQueue;
	public CallOnTokenExit callOnTokenExit;
	public CallBackReLoginSuccess _callBackReLoginSuccess;

	private string _account = string.Empty;
	private string _token = string.Empty;
	private bool _logined = false;
	private float _queueRetryTime = -1f;

	public string GetPlayerID()
	{
		return _account;
	}

	private void Message(string msg)
	{
		if (loginMessage != null)
		{
			loginMessage(msg);
		}
	}

	private static string LocalIp()
	{
		string ip = HaApplicationContext.getConfiguration().getLocalIp();
		return string.IsNullOrEmpty(ip) ? "127.0.0.1" : ip;
	}

	/// <summary>
	/// Logs in to host:port; username is the account of a test client, otherwise the channel's
	/// user id is the account. token is a queue token from an earlier try (or empty).
	/// </summary>
	public void start(string username, string host, int port, int accessId, string token)
	{
		_account = string.IsNullOrEmpty(username) ? ServerManager.Instance.GetUid() : username;
		_token = string.IsNullOrEmpty(token) ? _account : token;
		_logined = false;
		_queueRetryTime = -1f;
		HAClose = false;
		DuplicateLogin = false;
		PlayerPrefs.SetString("lastServerId", ServiceProviderManager.GetServerId().ToString());
		PlayerPrefs.Save();
		Message(I18nMessagesManager.gettext("连接服务器中..."));
		SocketManager.connect(host, port);
		SendLogin();
	}

	private void SendLogin()
	{
		Message(I18nMessagesManager.gettext("登录中..."));
		ServiceRequestAction.requestServer(PlayerService.newLogin(_token, LocalIp()), string.Empty, OnLoginSuccess, OnLoginError);
	}

	private void OnLoginSuccess(GeneralResponse e)
	{
		LoginQueuePlayerDto queue = e as LoginQueuePlayerDto;
		if (queue != null)
		{
			if (!string.IsNullOrEmpty(queue.token))
			{
				_token = queue.token;
			}
			_queueRetryTime = Time.realtimeSinceStartup + Mathf.Max(1, queue.waitCd);
			if (loginQueue != null)
			{
				loginQueue(queue);
			}
			return;
		}
		XYPlayerDto player = e as XYPlayerDto;
		if (player == null)
		{
			Message(I18nMessagesManager.gettext("登录失败"));
			return;
		}
		PlayerModel.Instance.SetToken(_token);
		PlayerModel.Instance.UpdateDto(player);
		LoadStaticData();
	}

	private void OnLoginError(ErrorResponse e)
	{
		Message(I18nMessagesManager.gettext("登录失败") + " " + (e == null ? string.Empty : e.message));
	}

	private void LoadStaticData()
	{
		DataManager dataManager = DataManager.getInstance();
		dataManager.dataLoadingMessge = delegate(string msg, int percent) {
			if (loginData != null)
			{
				loginData(msg, percent);
			}
		};
		dataManager.PreLoadDataCache();
		dataManager.Initialize(OnStaticDataLoaded);
	}

	private void OnStaticDataLoaded()
	{
		_logined = true;
		UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("登录成功"));
		if (finishedLogin != null)
		{
			finishedLogin();
		}
	}

	/// <summary>Logs in again on the same link (a new day); _callBackReLoginSuccess follows.</summary>
	public void CallBackReLogin()
	{
		ServiceRequestAction.requestServer(PlayerService.relogin(_token, LocalIp()), string.Empty, delegate(GeneralResponse e) {
			XYPlayerDto player = e as XYPlayerDto;
			if (player != null)
			{
				PlayerModel.Instance.UpdateDto(player);
			}
			if (_callBackReLoginSuccess != null)
			{
				_callBackReLoginSuccess();
			}
		});
	}

	void Update()
	{
		if (_queueRetryTime > 0f && Time.realtimeSinceStartup >= _queueRetryTime)
		{
			_queueRetryTime = -1f;
			SendLogin();
		}
		if (!HAClose || !_logined)
		{
			return;
		}
		HAClose = false;
		_logined = false;
		if (callOnTokenExit != null && DuplicateLogin)
		{
			callOnTokenExit();
		}
		string msg = DuplicateLogin ? I18nMessagesManager.gettext("您的账号在别处登录，请重新登录。")
			: I18nMessagesManager.gettext("与服务器的连接已断开，请重新登录。");
		WindowManager.showMessageBox(msg, delegate {
			ExitGameScript.Instance.HanderRelogin();
		});
	}
}
