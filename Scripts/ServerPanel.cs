/*
 * Controls the server selection panel. On Start it finds the Login component on the "LoginManager"
 * object and passes its own StartGame and Return callbacks to the server list controller. Other
 * code opens the panel through StartServerList or QueueLogin. The back action must be set with
 * SetupReturnMethod before Return can call it.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.dto;

/// <summary>
/// 选服界面视图控制
/// </summary>
public class ServerPanel : MonoBehaviour
{	
    private Login loginManager;								//跳转登陆界面

    public AnnouncementController announcementController;	//公告界面
    public ServerListController serverListController;		//服务器列表控制

    private ServerListController.Method returnMethod;

    void Start()
    {
		//初始化游戏开始按钮
		loginManager = GameObject.Find("LoginManager").GetComponent<Login>();
        if (serverListController != null)
            serverListController.SetupStartGameMethod(StartGame);

		//初始化返回按钮
        if (serverListController != null)
            serverListController.SetupReturnMethod(Return);
    }

    #region 显示服务器列表

    public void StartServerList()
    {
        gameObject.SetActive(true);

        if (serverListController != null)
            serverListController.StartSelectServerList();
    }

    #endregion

    #region 大厅返回登陆界面

    public void SetupReturnMethod(ServerListController.Method method)
    {
        returnMethod = method;
    }

    #endregion

    #region 登陆排队界面

    public void QueueLogin(LoginQueuePlayerDto dto)
    {
        // The panel is activated first so that the controller's queue display, which gets the wait
        // time and count from the dto, is visible.
        gameObject.SetActive(true);
        if (serverListController != null)
            serverListController.LoginQueue(dto.waitCd, dto.waitCount);
    }
    #endregion

    #region 跳转登陆界面	

    public void StartGame()
    {
        // Forwards the click to the login manager; if Start found no Login component, it only
        // logs.
        if (loginManager != null)
            loginManager.OnLoginClick();
        else
            GameDebuger.Log("Login Manager is NULL!!!", true);
    }

    #endregion

    #region 返回登陆界面

    /// <summary>
    /// Does nothing unless ServiceProviderManager.HasSP() is true. When it is, the panel is hidden
    /// and then the stored return callback runs, if one was set.
    /// </summary>
    public void Return()
    {
        //重调登陆方法
        if (ServiceProviderManager.HasSP())
        {
            gameObject.SetActive(false);
            if (returnMethod != null)
                returnMethod();
        }
    }

    #endregion
}//Class_end
