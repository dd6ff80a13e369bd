/*
 * Asks the server for cycle-refresh mission data first, and opens the bounty window only once that
 * data arrives, then passes the data to the view. Close removes the window.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.services;
using UnityEngine;

/// <summary>
/// 赏金任务界面
/// </summary>
public class ProxyBountyMissionsModule
{
    /// <summary>
    /// 资源名称
    /// </summary>
    private const string NAME = "Prefabs/Module/BountyMissionsPrefab/BountyMissionsInfoView";

    //开启
    public static void Open()
    {
        ServiceRequestAction.requestServer(MissionService.openCycleRefresh(), "openCycleRefresh", 
            (e) =>
            {
                CycleRefreshMissonDto dto = e as CycleRefreshMissonDto;
                // A reply of any other type is dropped without opening the window or showing a
                // tip.
                if (dto == null)
                {
                    return;
                }

                GameObject gameObject = ModuleManager.Instance.OpenFunModule(NAME, FunctionUI.MAIN_FRONT);
                gameObject.GetComponent<BountyMissionsInfoView>().SetData(dto);
            },
            (e) =>
            {
                // A server error shows up as a red tip and leaves the window closed.
                TipManager.AddRedTip(e.message);
            }
            );
    }

    //关闭
    public static void Close()
    {
        ModuleManager.Instance.CloseFunModule(NAME);
    }
}
