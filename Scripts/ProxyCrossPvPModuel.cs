/*
 * Opens and closes the cross-server PvP lobby and its game-ready screen through ModuleManager,
 * keyed by two prefab paths. Open checks the feature permission, the escort mark and the
 * auto-hang-up state, then asks CrossLobbyUIInfoModel for lobby data. Only the reply callback
 * hides the main UI and opens the lobby with that data. OpenGameReady closes the lobby without
 * resuming the main UI before showing the ready panel. Close and CancelSignup forward to the
 * lobby's CrossPvpController only while the lobby module exists.
 */
using UnityEngine;

/**
 * 跨服pvp 入口
 **/
public class ProxyCrossPvPModuel {
    
    private const string NAME = "Prefabs/Module/CrossPvPModuel/InterServicePvPPrefab";
    
    private const string NAME_CrossGameReadyPrefab = "Prefabs/Module/CrossPvPModuel/CrossGameReadyPrefab";
    
    
    public static void Open() {
        // Each guard returns before any request is sent, so a refused open leaves the main UI as
        // it was.
        if (FunctionPermissionConst.crossPvp(true)) {
            if (MissionGuidePathFinder.Instance.InEscortMark){
                TipManager.AddRedTip(I18nMessagesManager.gettext("问途期间，不宜分心"));
                return;
            }
            if (PlayerModel.Instance.CheckAutoHangUp())
            {
                return;
            }
            //先查询，再打开
            CrossLobbyUIInfoModel.Instance.SendRequestToService(false, CallBackGetData, true);
        }
    }
   
    /// <summary>
    /// Runs only when the lobby request answers; the main UI is hidden here rather than in Open, so
    /// it stays visible until data has arrived.
    /// </summary>
    private static void CallBackGetData (com.obrevel.xy.modules.cross.dto.CrossLobby dto) {
        // 隐藏主界面UI
        ProxyMainModule.Hide();
        GameObject gameObject = ModuleManager.Instance.OpenModule(NAME, ModuleManager.ModuleDepth.Module_10000300);
        gameObject.GetComponentInChildren<CrossPvpController>().Open(dto);
    }
    
    public static void Close(bool needOpenMainModule = true) {
        GameObject view = ModuleManager.Instance.GetModule(NAME);
        if (view != null) {
            view.GetComponentInChildren<CrossPvpController>().Quit(needOpenMainModule);
        }
    }
    
    /// <summary>
    /// Resumes the main UI before closing the lobby module unless the caller passes false.
    /// </summary>
    public static void CloseView(bool needOpenMainModule = true)
    {
        if (needOpenMainModule)
        {
            //主UI打开
            ProxyMainModule.resume();
        }
        ModuleManager.Instance.CloseFunModule(NAME);
    }

    public static void OpenGameReady(com.obrevel.xy.modules.cross.dto.CrossPvpGameVideo gameVideo)
    {
        // 隐藏主界面UI
        ProxyMainModule.Close();
        // Closes the lobby with needOpenMainModule false, since the main UI was closed just above
        // and the ready panel opens next.
        Close(false);
        GameObject gameObject = ModuleManager.Instance.OpenFunModule(NAME_CrossGameReadyPrefab, ModuleManager.ModuleDepth.Module_10000400);
        gameObject.GetComponentInChildren<CrossGameReadyPrefabController>().setData(gameVideo);
    }

    public static void CloseGameReady()
    {
        ModuleManager.Instance.CloseFunModule(NAME_CrossGameReadyPrefab);
    }

    public static void CancelSignup()
    {
        GameObject view = ModuleManager.Instance.GetModule(NAME);
        if (view != null) {
            view.GetComponentInChildren<CrossPvpController>().CancelSignup();
        }
    }
}
