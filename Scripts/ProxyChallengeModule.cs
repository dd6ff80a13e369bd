/*
 * Gates entry to the challenge window, hides the main UI while it is shown, and restores that UI
 * on exit. Close only asks an open controller to quit, while CloseView does the actual teardown
 * and brings the main UI back.
 */
using UnityEngine;

/// <summary>
/// 挑战模块连接类
/// </summary>
public class ProxyChallengeModule
{
    /// <summary>
    /// 资源名称
    /// </summary>
    private const string NAME = "Prefabs/Module/Challenge/ChallengePrefab";

    //开启
    public static void Open()
    {
        // The checks run in order: function permission, then the escort mark, then auto hang-up.
        // Any failure returns before the main UI is hidden.
        if (FunctionPermissionConst.challenge(true))
        {

            if (MissionGuidePathFinder.Instance.InEscortMark)
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("问途期间，不宜分心"));
                return;
            }

            if (PlayerModel.Instance.CheckAutoHangUp())
            {
                return;
            }

            UIManager.Instance.HideGuideAssistant();
            UIManager.Instance.HideMainUI();
            ProxyMainModule.Hide();

            // The analytics event below is recorded only after the window has opened.
            ModuleManager.Instance.OpenFunModule(NAME, FunctionUI.MAIN_FRONT);

            UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("主菜单"), I18nMessagesManager.gettext("入口—洞府界面的乾坤斗阵入口按钮"));
        }
    }

    //关闭
    public static void Close()
    {
        // Nothing happens if the challenge window is not open.
        GameObject gameObject = ModuleManager.Instance.GetModule(NAME);
        if (gameObject != null)
        {
            gameObject.GetComponentInChildren<ChallengeController>().Quit();
        }
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    public static void CloseView()
    {
        // Resumes the main module and shows the main UI, reversing what Open hid.
        ProxyMainModule.resume();
        ModuleManager.Instance.CloseFunModule(NAME);
        UIManager.Instance.ShowMainUI();
    }
}
