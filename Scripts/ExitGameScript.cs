using UnityEngine;

/// <summary>
/// Leaving the game: the back key asks whether to quit; HanderExitGame quits, HanderRelogin drops
/// the connection and the account and shows the login again.
/// </summary>
public class ExitGameScript : MonoBehaviour
{
	private static ExitGameScript _instance;

	public static ExitGameScript Instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject go = new GameObject("ExitGameScript");
				DontDestroyOnLoad(go);
				_instance = go.AddComponent<ExitGameScript>();
			}
			return _instance;
		}
	}

	private bool _clickEnabled = true;

	void Update()
	{
		if (_clickEnabled && Input.GetKeyDown(KeyCode.Escape))
		{
			_clickEnabled = false;
			WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("确定要退出游戏吗？"), I18nMessagesManager.gettext("退出"),
				delegate {
					HanderExitGame();
				}, I18nMessagesManager.gettext("取消"),
				delegate {
					EnableClick();
				});
		}
	}

	/// <summary>The back key asks again (after a channel's own exit dialog was closed).</summary>
	public void EnableClick()
	{
		_clickEnabled = true;
	}

	public void HanderExitGame()
	{
		SocketManager.destroyInstance();
		Application.Quit();
	}

	public void HanderRelogin()
	{
		ServiceProviderManager.Logout();
		SocketManager.destroyInstance();
		WindowManager.ClostAllTheConfirmView();
		_clickEnabled = true;
		Login.StartLogin();
	}
}
