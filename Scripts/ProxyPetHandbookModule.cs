
/// <summary>
/// 妖灵图鉴(召唤)界面 打开与关闭
/// </summary>
public class ProxyPetHandbookModule
{
    /// <summary>
    /// Open and Close both pass this same path to ModuleManager.
    /// </summary>
    private const string NAME = "Prefabs/Module/MainView/TabView/TabPetHandBookContent/PetHandBookInfoContent/PetHandBookContainer";

    public static void Open()
    {
        // Opens on the MAIN_FRONT layer.
        ModuleManager.Instance.OpenFunModule(NAME, FunctionUI.MAIN_FRONT);
    }

    public static void Close()
    {
        ModuleManager.Instance.CloseFunModule(NAME);
    }
}
