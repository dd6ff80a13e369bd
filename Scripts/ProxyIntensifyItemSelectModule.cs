/*
 * Opens the equipment selection panel and stores the caller's delegate on
 * IntensifyItemSelectController; each Open replaces the delegate set by the previous one, since it
 * is assigned rather than added.
 */
using UnityEngine;

public class ProxyIntensifyItemSelectModule {

    private const string NAME = "Prefabs/Module/Intensify/IntensifyItemSelectContainer";

    public static void Open(IntensifyItemSelectController.OnIntensifyEquipmentSelectDelegate callBackFun) {
        GameObject gameObject = ModuleManager.Instance.OpenFunModule(NAME, ModuleManager.ModuleDepth.Module_10000100);
        IntensifyItemSelectController controller = gameObject.GetComponent<IntensifyItemSelectController>();
        controller.OnIntensifyEquipmentSelect = callBackFun;
    }

    public static void Close() {
        ModuleManager.Instance.CloseFunModule(NAME);
    }
}
