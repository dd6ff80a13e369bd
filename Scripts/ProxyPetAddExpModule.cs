/*
 * Opens the pet experience prefab with OpenModule and calls Open on its PetExpAddContent; Close
 * removes it with CloseModule.
 */
using UnityEngine;

public class ProxyPetAddExpModule
{
    private const string NAME = "Prefabs/Module/MainView/TabView/TabPetContent/PetProperty/PetExpPrefab";

    public static void Open(UnderstandSkillControl.UpdatePetSkillPanel UpdatePetSkillPanel = null)
    {
        GameObject mainModule = ModuleManager.Instance.OpenModule(NAME, -23);
        mainModule.GetComponent<PetExpAddContent>().Open();
    }

    public static void Close()
    {
        ModuleManager.Instance.CloseModule(NAME);
    }
}
