/*
 * Sends debug messages to the Unity console, the Xcode log and, by default, a collected log. On
 * non-mobile builds, pressing Escape gathers account, server, time, world and battle details into
 * one string. That string is shown as a tip, copied to the clipboard and logged.
 */
using UnityEngine;
using System;
using System.Text;

public class GameDebuger : MonoBehaviour {

	private float windowPosition = -1000;

	private Vector2 scrollViewVector = Vector2.zero;

	private float debugWidth = 720;

	public Rect startRect;

	private bool showDebug = false;
	
	private GUIStyle debugBoxStyle;
	
	static string windowText = string.Empty;
	
	private float leftSide;

	public bool debugIsOn = false;


	/// <summary>
	/// A null message is logged as the text Null, so ToString is never called on null. Because
	/// logToFile defaults to true, callers must pass false to keep a message out of
	/// MachineManager's collection.
	/// </summary>
	public static void Log(System.Object message, bool logToFile = true)
	{
		string msg = message == null ? "Null" : message.ToString();
		
		Debug.Log(msg);

        iOSUtility.XCodeLog(msg);
		if (logToFile)
		{
            MachineManager.Instance.DebugLogCollect(msg, string.Empty);
		}
	}
	
	static long lastTime = 0;
	/// <summary>
	/// Stores the current time in ticks in the static lastTime, which all instances share.
	/// </summary>
	public static void SetNowTime()
	{
        lastTime = DateTime.Now.Ticks;
	}
	public static void LogTime(string str)
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && !AppUtils.IsMobileRuntime())
		{
            string info = string.Empty;
            info += I18nMessagesManager.gettext(" 账号:") + LoginManager.Instance.GetPlayerID();
            ServerInfo svrInfo = ServerConfig.GetServerInfo(PlayerPrefs.GetString("lastServerId"));
            info += I18nMessagesManager.gettext(" 服务器:") + svrInfo.name;
            info += I18nMessagesManager.gettext(" 时间:") + DateTime.Now.ToString("yyyy-MM-dd hh-mm-ss");
            // World info is appended only outside battle mode, while battle info is appended in
            // every mode.
            if (UIManager.Instance.UIMode != UIManager.UI_MODES.BATTLE)
                info += " " + WorldManager.Instance.getWorldInfo();  //战斗中是虚假的空场景但战名播放完是正确的，去掉战斗中不正确的信息
            info += " " + BattleManager.Instance.GetBattleInfo();
            info = I18nMessagesManager.gettext("账号信息 ") + info;
            if (WorldManager.Instance.getWorldModel() != null)
            {
                TipManager.AddWhiteTip(info);
            }
            
            AppUtils.clipBoard = info;
            GameDebuger.Log(info);
		}
	
	}
}
