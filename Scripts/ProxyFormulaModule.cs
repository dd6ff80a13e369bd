/*
 * Opens the recipe panel at depth Module_10000100 and hands the pet to FormulaController.Open;
 * Close removes it by the same prefab path.
 */
using com.obrevel.xy.modules.pet.dto;
using UnityEngine;

/// <summary>
/// 配方解析界面打开关闭代理
/// </summary>
public class ProxyFormulaModule {

    private const string NAME = "Prefabs/Module/FormulaPrefab/FormulaContainer";

    public static void Open(PetDto petDto) {
        GameObject gameObject = ModuleManager.Instance.OpenModule(NAME, ModuleManager.ModuleDepth.Module_10000100);
        gameObject.GetComponentInChildren<FormulaController>().Open(petDto);
    }

    public static void Close() {
        ModuleManager.Instance.CloseModule(NAME);
    }
}
