/*
 * Opens and closes the authcode window as a function module in the MAIN_FRONT layer, with both
 * calls keyed by one resource path.
 */
using UnityEngine;

public class ProxyAuthcodeModule: MonoBehaviour {

    private const string NAME = "Prefabs/Module/Authcode/AuthcodeWin";
    public ProxyAuthcodeModule() {
    }

    public static void Open() {
        ModuleManager.Instance.OpenFunModule(NAME, FunctionUI.MAIN_FRONT);
    }

    public static void Close() {
        ModuleManager.Instance.CloseFunModule(NAME);
    }
}
