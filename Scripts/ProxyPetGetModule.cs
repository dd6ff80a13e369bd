/*
 * Opens pet reveal effects as modules at depth -74 and passes the pet and an optional completion
 * callback to the prefab's controller. OpenLiangYiMen and OpenAndStart share the first prefab and
 * its PetGetController, while OpenPetCatch uses the second prefab with a PetCatchController that
 * also takes a game id. These panels go through OpenModule and CloseModule instead of the
 * fun-module calls.
 */
using UnityEngine;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.pet.data;

public class ProxyPetGetModule
{
    private const string NAME = "Prefabs/Module/PetGet/PetGetPrefab";
    private const string NAME2 = "Prefabs/Module/PetGet/PetGetPrefab2";

   
    
    /// <summary>
    /// Depth -74 puts the reveal effect above nearly every other panel.
    /// </summary>
    public static void OpenLiangYiMen(Pet pet, PetGetController.OnEffectCompleteDelegate OnEffectComplet = null)
    {        
        // Unlike the other two openers, this leaves the guide assistant as it is, though Close
        // still shows it again.
        GameObject mainModule = ModuleManager.Instance.OpenModule(NAME, -74);
        mainModule.GetComponentInChildren<PetGetController>().OpenLiangYiMen(pet, OnEffectComplet);
    }

    public static void OpenAndStart(Pet pet, PetGetController.OnEffectCompleteDelegate OnEffectComplet = null)
    {
		// The assistant is hidden before the effect starts, and Close is what brings it back.
		UIManager.Instance.HideGuideAssistant();
        GameObject mainModule = ModuleManager.Instance.OpenModule(NAME, -74);
        mainModule.GetComponentInChildren<PetGetController>().OpenAndStart(pet, OnEffectComplet);
    }

    public static void OpenPetCatch(string gameId, Pet pet, PetCatchController.OnEffectCompleteDelegate OnEffectComplet = null)
    {
		UIManager.Instance.HideGuideAssistant();
        GameObject mainModule = ModuleManager.Instance.OpenModule(NAME2, -74);

        mainModule.GetComponentInChildren<PetCatchController>().OpenAndStart(gameId, pet, OnEffectComplet);
    }

    /// <summary>
    /// The guide assistant comes back and both prefabs are closed, whichever one was opened.
    /// </summary>
    public static void Close()
    {  
		UIManager.Instance.ShowGuidAssistant();
        ModuleManager.Instance.CloseModule(NAME);
        ModuleManager.Instance.CloseModule(NAME2);
    }

}
