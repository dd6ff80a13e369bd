/*
 * Fetches the charm ranking list from the server, then opens the ranking window in WINDOW_TOP and
 * passes it the list together with showPlayerCount.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules;
using com.obrevel.xy.services;
using UnityEngine;

/// <summary>
/// 魅力值排行榜界面
/// </summary>
public class ProxyCharmModule
{
    /// <summary>
    /// 资源名称
    /// </summary>
    private const string NAME = "Prefabs/Module/PresentModule/CharmRankModulePrefab";

    //开启
    public static void Open(int showPlayerCount)
    {
        ServiceRequestAction.requestServer(FriendService.charmList(), I18nMessagesManager.gettext("魅力值排行"),
            (e) =>
            {
                // A reply of another type becomes null here and is still passed on to the
                // controller.
                DataList dataList = e as DataList;

                // 打开窗口
                GameObject gameObject = ModuleManager.Instance.OpenModule(NAME, FunctionUI.WINDOW_TOP);
                CharmRankController charmRankViewController = gameObject.GetComponentInChildren<CharmRankController>();
                charmRankViewController.Open(dataList, showPlayerCount);
            });
    }
    //关闭
    public static void Close()
    {

        ModuleManager.Instance.CloseFunModule(NAME);
    }
}
