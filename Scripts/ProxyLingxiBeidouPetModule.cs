/*
 * Opens the pet tool panel and hands its controller the pet, hole and result callback right after
 * the module is created, before the controller's Start fills the header.
 */
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;

public class ProxyLingxiBeidouPetModule
{
	private const string NAME = "Prefabs/Module/LingxiBeidouPrefab/LingxiBeidouPetContainer";
	
	public static void Open(int holeId_, PetDto petDto_,
	                        LingxiBeidouPetController.OnLingxiBeidouPetUsed onUsed_)
	{
		GameObject shadow = ModuleManager.Instance.OpenModule(NAME, -18);
		LingxiBeidouPetController controller = shadow.GetComponent<LingxiBeidouPetController>();
		
		controller.petDto = petDto_;
		controller.HoleId = holeId_;
		controller.onLingxiBeidouPetToolUsed = onUsed_;
	}
	public static void Close()
	{
		ModuleManager.Instance.CloseModule(NAME);
	}
}
