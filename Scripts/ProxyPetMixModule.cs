/*
 * Hides the main window while the pet mix window is open, after a permission check, and resumes it
 * on Close.
 */
using UnityEngine;

public class ProxyPetMixModule
{
    private const string NAME = "Prefabs/Module/PetMix/PetMixPrefab";

    public static void Open()
    {
        if (!FunctionPermissionConst.petMix())
            return;

        ProxyMainModule.Hide();
        ModuleManager.Instance.OpenFunModule(NAME, -10);
    }

    public static void Close()
    {
        ProxyMainModule.resume();
        ModuleManager.Instance.CloseFunModule(NAME);
    }
}
