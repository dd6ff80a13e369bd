/// <summary>
/// 战斗AI(站位与自动技能)设置界面 打开
/// </summary>
public class ProxyBattleAIModule
{
    private const string NAME = "Prefabs/Module/BattleAI/BattleAIPrefab";

    public static void Open(System.Action closeCallBack)
    {
        // Opens the window's prefab on the MAIN_FRONT layer; the returned instance is not used
        // here.
        ModuleManager.Instance.OpenFunModule(NAME, FunctionUI.MAIN_FRONT);
    }
}
