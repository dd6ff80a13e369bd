/*
 * Opens the battle-ready panel in MAIN_FRONT and shrinks its instance to 65% scale; closing only
 * hides it through ModuleManager.
 */
using UnityEngine;

/// <summary>
/// 战斗准备界面
/// </summary>
public class ProxyBattleReady
{

    private const string NAME = "Prefabs/Module/BattleReady/BattleReadyPrefab";

    //开启
    public static void Open()
    {
        ModuleManager.Instance.OpenModule(NAME, FunctionUI.MAIN_FRONT);
        // 设置背景scale
        GameObject gameObject = GameObject.Find("BattleReadyPrefab(Clone)");
        // The instance is looked up by its clone name, so OpenModule must have created it before
        // this line runs.
        gameObject.transform.localScale = new Vector3(0.65f, 0.65f, 0.65f);
    }

    //关闭
    public static void Close()
    {
        ModuleManager.Instance.HideModule(NAME);
    }
}
