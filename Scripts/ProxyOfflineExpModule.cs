/*
 * Opens the offline experience window only when three checks pass: function permission 55, a
 * player grade below the cap read from base factor 1484, and an offline time at least the minimum
 * read from base factor 1482.
 */
using com.obrevel.xy.modules.player.dto;
using UnityEngine;

/// <summary>
/// 离线经验领取模块
/// </summary>
public class ProxyOfflineExpModule
{
    private const string NAME = "Prefabs/Module/OfflineExpModule/OfflineExpPrefab";

    public static void Open(int depth = -10)
    {
        XYPlayerDto player = PlayerModel.Instance.GetPlayer();
        Debug.Log("离线时间：" + player.offlineTime);
        if (!FunctionPermissionConst.checkFunctionPermission(55, false, null)) {
            return;
        }

        // Example: with a cap of 60, a grade 60 player gets no window, while grade 59 goes on to
        // the time check.
        int maxGrade = (int)AppUtils.getBaseFactor(1484, 0);
        if (player.grade >= maxGrade) {
            return ;
        }

        int minTime = (int)AppUtils.getBaseFactor(1482, 0);
        if (player.offlineTime < minTime) {
            //如果离线时间小于阀值的话，不给弹出离线经验领取界面
            return ;
        }

        GameObject mainModule = ModuleManager.Instance.OpenFunModule(NAME, depth);
    }

    public static void Close()
    {
        ModuleManager.Instance.CloseFunModule(NAME);
    }


}
