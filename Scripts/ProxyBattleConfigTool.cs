/*
 * Opens the battle config panel and hides the battle camera edit tool. Closing hides the panel and
 * shows the tool again.
 */
using UnityEngine;

/// <summary>
/// 战斗配置界面
/// </summary>
public class ProxyBattleConfigTool
{

    private const string NAME = "Prefabs/Module/BattleConfig/BattleConfigPrefab";

    //开启
    public static void Open()
    {
        ModuleManager.Instance.OpenModule(NAME, FunctionUI.MAIN_FRONT);
        BattleCameraEditController.ShowTool = false;
    }

    //关闭
    public static void Close()
    {
        ModuleManager.Instance.HideModule(NAME);
        BattleCameraEditController.ShowTool = true;
    }
}
