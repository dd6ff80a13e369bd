/*
 * Opens the pet draw window after hiding the main window; Close resumes the main window and then
 * runs the stored callback.
 */
using UnityEngine;

public class ProxyPetDrawModule
{
    private const string NAME = "Prefabs/Module/PetDrawModule/PetDrawEx2Prefab";

    public delegate void callbackOnClose();

    public static callbackOnClose callback;
    
    public static void Open(callbackOnClose _callback = null)
    {
        // Stored before the checks, so a refused open still replaces any earlier callback.
        callback = _callback;

        if (PlayerModel.Instance.CheckAutoHangUp())
        {
            return;
        }

        if (!FunctionPermissionConst.liangYiMen(true))
            return;

        ProxyMainModule.Hide();
        GameObject petDrawModule = ModuleManager.Instance.OpenFunModule(NAME, -10);
        petDrawModule.GetComponentInChildren<PetDrawEx2Controller>().Enter();
    }

    /// <summary>
    /// Unlike Close, this restores the world layer, triggers and main UI directly instead of
    /// resuming the main window, and does not run the callback.
    /// </summary>
    public static void CloseWhenPay()
    {
        UIManager.Instance.ShowOrHideWorldLayer(true);
        UIManager.Instance.StartWorldTrigger();
        UIManager.Instance.ShowMainUI();
        ModuleManager.Instance.CloseFunModule(NAME);
    }

    public static void Close()
    {
        ProxyMainModule.resume();
        ModuleManager.Instance.CloseFunModule(NAME);

        if (callback != null)
            callback();
    }
}
