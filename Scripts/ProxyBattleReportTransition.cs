/*
 * Opens the battle report transition in the TOP layer and starts its transition with the caller's
 * finish callback; Close removes it.
 */
using UnityEngine;

/// <summary>
/// 战斗报告过渡界面
/// </summary>
public class ProxyBattleReportTransition
{
    private const string NAME = "Prefabs/Module/BattleReport/BattleReportTransition";

    //开启
    public static void Open(UITweener.OnFinished callBackDestroy)
    {
        GameObject gameObject = ModuleManager.Instance.OpenModule(NAME, FunctionUI.TOP);
        BattleReportTransition battleReportTransition = gameObject.GetComponent<BattleReportTransition>();
        // If the prefab lacks a BattleReportTransition, the window still opens, but the callback
        // is never passed on.
        if (battleReportTransition != null)
        {
            battleReportTransition.Dotransition(callBackDestroy);
        }
    }

    //关闭
    public static void Close()
    {
        ModuleManager.Instance.CloseModule(NAME);
    }
}
