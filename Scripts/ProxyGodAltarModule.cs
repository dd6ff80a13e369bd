/*
 * Shows the altar screen only when the godAltar permission check passes, hiding the main UI first;
 * Close resumes the main UI before closing the module, so the two calls must be paired.
 */
using UnityEngine;

/// <summary>
/// 代理神坛 神位的 界面
/// </summary>
public class ProxyGodAltarModule {

    private const string NAME = "Prefabs/Module/GodAltarMOdule/GodAltarPrefab";

    public static void Open() {
        if (FunctionPermissionConst.godAltar(true))
        {
            ProxyMainModule.Hide();
            GameObject gameObject = ModuleManager.Instance.OpenFunModule(NAME, ModuleManager.ModuleDepth.Module_10000300);
            gameObject.GetComponentInChildren<GodAltarController>().Open();
        }
    }

    public static void Close() {
        ProxyMainModule.resume();
        ModuleManager.Instance.CloseFunModule(NAME);
    }
}
