/*
 * Gives static entry points that open the battle-change prefab in the MAIN_FRONT layer and close
 * it again, both by the same resource path.
 */
using UnityEngine;

/// <summary>
/// 切换时模块连接类
/// </summary>
public class ProxyBattleChangeModule
{
    /// <summary>
    /// 资源名称
    /// </summary>
    private const string NAME = "Prefabs/BattleUIPrefab/BattleChangePrefab";



    //开启
    public static void Open()
    {
        GameObject gameObject = ModuleManager.Instance.OpenModule(NAME, FunctionUI.MAIN_FRONT);

    }

    //关闭
    public static void Close()
    {
        ModuleManager.Instance.CloseModule(NAME);
    }
}
