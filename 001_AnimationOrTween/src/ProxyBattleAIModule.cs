
/// <summary>
/// 战斗AI(站位与自动技能)设置界面 打开与关闭
/// </summary>
public class ProxyBattleAIModule
{
    private const string NAME = "Prefabs/Module/BattleAI/BattleAIPrefab";

    private static System.Action _closeCallBack;

    /// <summary>
    /// closeCallBack runs once the view is closed.
    /// </summary>
    public static void Open(System.Action closeCallBack)
    {
        _closeCallBack = closeCallBack;
        ModuleManager.Instance.OpenFunModule(NAME, FunctionUI.MAIN_FRONT);
    }

    public static void Close()
    {
        ModuleManager.Instance.CloseFunModule(NAME);
        System.Action callBack = _closeCallBack;
        _closeCallBack = null;
        if (callBack != null)
        {
            callBack();
        }
    }
}
