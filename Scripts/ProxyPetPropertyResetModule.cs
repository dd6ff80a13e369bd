/*
 * Swaps the main window for the property reset pane. Open closes the main window first, and Close
 * reopens it through ProxyMainModule.Open, which restores the saved tab because isNew is false.
 */
using UnityEngine;

public class ProxyPetPropertyResetModule
{
    private const string NAME = "Prefabs/Module/MainView/TabView/TabPetContent/PetPropertyResetPane";

    public static void Open()
    {
        ProxyMainModule.Close();
        GameObject mainModule = ModuleManager.Instance.OpenModule(NAME, -25);
        mainModule.GetComponentInChildren<PetPropertyResetController>().Open();
    }

    public static void Close()
    {
        ModuleManager.Instance.CloseModule(NAME);
        ProxyMainModule.Open();
    }
}
