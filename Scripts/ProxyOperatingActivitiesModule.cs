/*
 * Opens the operations window, the notice window and the activity tips panel. The operations and
 * notice windows open only after a ServiceProviderManager request returns, in callbacks that open
 * the module and hand the list to its controller. SignInShowing ties notices to story playback: a
 * notice list that arrives during a story sets the flag, and OpenNotice requests notices only
 * while the flag is set, clearing it as it does.
 */
using UnityEngine;
using com.obrevel.xy.services;

public class ProxyOperatingActivitiesModule
{
    private const string NAME = "Prefabs/Module/OperatingActivities/OperationsPrefab";
    private const string NAME_NOTICE = "Prefabs/Module/OperatingActivities/NoticesPrefab";
    private const string NAME_ACTIVITYTIPS = "Prefabs/Module/OperatingActivities/ActivityTipsPanel";

    public static bool SignInShowing = false;
    public static void Open()
    {
        GuideManager.Instance.HideGuide();

        // The window opens later in OnOpen, which passes 0 to the controller; OpenCharm's callback
        // passes 12 instead.
        ServiceProviderManager.RequestActivitylabels(OnOpen);
    }

    private static void OnOpen(ActivityLogicTypeVOList vo)
    {
        GameObject mainModule = ModuleManager.Instance.OpenFunModule(NAME, -10);
        mainModule.GetComponentInChildren<OperationsController>().Open(vo, 0);
    }

    /// <summary>
    /// 激活奖励页面
    /// </summary>
    public static void SetActivetyViewState()
    {
        // Expects the operations window to be loaded already.
        GameObject mainModule = ModuleManager.Instance.GetModule(NAME);
        mainModule.GetComponentInChildren<OperationsController>().SetActivetyViewState();
    }
    public static void OpenCharm()
    {
        // The main window is closed and the guide hidden before the request is sent.
        ProxyMainModule.Close();
        GuideManager.Instance.HideGuide();

        ServiceProviderManager.RequestActivitylabels(OnOpenCharm);
    }

    private static void OnOpenCharm(ActivityLogicTypeVOList vo)
    {
        GameObject mainModule = ModuleManager.Instance.OpenFunModule(NAME, -10);
        mainModule.GetComponentInChildren<OperationsController>().Open(vo, 12);
    }

    public static void Close()
    {
        ModuleManager.Instance.CloseFunModule(NAME);
    }

    /// <summary>
    /// Consumes the flag: if it is set, it is cleared and notices are requested; otherwise nothing
    /// happens. ShowNotice requests notices without this check.
    /// </summary>
    public static void OpenNotice()
    {
        if (SignInShowing)
        {
            SignInShowing = false;
        }
        else
        {
            return;
        }
        ServiceProviderManager.RequestNotices(OnOpenNotice);
    }

    /// <summary>
    /// 显示公知页面
    /// </summary>
    public static void ShowNotice()
    {
        ServiceProviderManager.RequestNotices(OnOpenNotice);
    }

    private static void OnOpenNotice(NoticeVOList vo)
    {
        // A null or empty list opens nothing and leaves SignInShowing unchanged.
        if (vo == null || vo.list.Count == 0)
        {
            return;
        }
        if (SceneStoryManager.Instance.IsStoryPlaying())
        {
            // The window isn't opened while a story plays. The flag is set instead, to false in
            // new-player mode, so a later OpenNotice can show the notices.
            SignInShowing = !AppManager.NewPlayerMode;
            return;
        }
        GameObject mainModule = ModuleManager.Instance.OpenFunModule(NAME_NOTICE, -23);
        mainModule.GetComponentInChildren<NoticesController>().Open(vo);
    }

    public static void CloseNotice()
    {
        ModuleManager.Instance.CloseFunModule(NAME_NOTICE);
    }

    public static void OpenActivityTips()
    {
        GuideManager.Instance.HideGuide();
        GameObject mainModule = ModuleManager.Instance.OpenFunModule(NAME_ACTIVITYTIPS, -10);
        mainModule.GetComponentInChildren<ActivityTipsController>().Open();
    }

    public static void CloseActivityTips()
    {
        ModuleManager.Instance.CloseFunModule(NAME_ACTIVITYTIPS);
    }
}
