/*
 * Opens and closes the pedigree module by its prefab path. Opening hands the selected pet to the
 * PedigreeController on the opened object.
 */
using UnityEngine;

public class ProxyPedigreeModule {
	
	private const string NAME = "Prefabs/Module/MainView/TabView/TabPetHandBookContent/PetHandBookInfoContent/Pedigree/PedigreeContainer";
	public static void Open(com.obrevel.xy.modules.pet.data.Pet pet_)
    {
        GameObject mPrefab = ModuleManager.Instance.OpenModule(NAME, -25);
        PedigreeController controller = mPrefab.GetComponent<PedigreeController>();
		controller.pet=pet_;
    } 
	
	
	
	public static void Close()
    {
        ModuleManager.Instance.CloseModule(NAME);
    }
}
