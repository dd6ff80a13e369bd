/*
 * Opens the pet handbook info content; Close calls HideModule rather than CloseModule, so it takes
 * a different ModuleManager path from the other proxies' closers.
 */
using UnityEngine;

/// <summary>
/// 代理宠物手册界面 打开与关闭操作
/// </summary>
public class ProxyHandBookModule {

    private const string NAME = "Prefabs/Module/MainView/TabView/TabPetHandBookContent/PetHandBookInfoContent/PetHandBookInfoContent";

    public static void Open() {
        ModuleManager.Instance.OpenModule(NAME, ModuleManager.ModuleDepth.Module_10000300);
    }

    public static void Close() {
        ModuleManager.Instance.HideModule(NAME);
    }
}
