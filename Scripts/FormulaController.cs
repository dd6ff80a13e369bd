/*
 * Shows a pet in currCell and, when the pet records exactly two parent ids, the two parents in
 * yinCell and yanCell. Each is a PetTextureCell cloned from a prefab loaded in Awake, with the
 * name coloured by pet quality.
 */
using UnityEngine;

using com.obrevel.xy.modules.pet.dto;
using cn.gecko.commons.data;
using com.obrevel.xy.modules.pet.data;

public class FormulaController : MonoBehaviour {
   
    public GameObject yinCell;
    public GameObject yanCell;
    public GameObject currCell;
   
   
    private UnityEngine.GameObject mPetCellPrefab;

	void Awake () {
	  mPetCellPrefab=ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellPrefab") as GameObject;
	}
	
 	/// <summary>
 	/// Adds one cell under pos and fills it; returns null without adding anything when the prefab
 	/// did not load.
 	/// </summary>
 	private PetTextureCell addPet(PetDto dto,string name,GameObject pos)
    {
        UnityEngine.GameObject prefab =mPetCellPrefab;
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null");
            return null;
        }

        UnityEngine.GameObject cell = NGUITools.AddChild(pos, prefab);

     
        PetTextureCell petCell = cell.GetComponent<PetTextureCell>();
        petCell.setData(dto, null, name);
    
        return petCell;
    }
   public  void Open(PetDto petDto)
    {
        addPet(petDto,AppUtils.createColorText(petDto.pet.name,AppUtils.GetColorByPetQuality(petDto.pet)), currCell);

        // Parents are built from static Pet data through PetMixRule.createPetDto, not from the
        // player's own pets. Any other count of parent ids shows the current pet alone.
        if (petDto.parentPetId != null && petDto.parentPetId.Count == 2)
        {
            PetDto parent1 =PetMixRule.createPetDto(DataCache.getDtoByCls<Pet>(petDto.parentPetId[0]));

            addPet(parent1, AppUtils.createColorText(parent1.pet.name,AppUtils.GetColorByPetQuality(parent1.pet)), yinCell);

            PetDto parent2 =PetMixRule.createPetDto(DataCache.getDtoByCls<Pet>(petDto.parentPetId[1]));
            
            PetTextureCell cell=addPet(parent2, AppUtils.createColorText(parent2.pet.name,AppUtils.GetColorByPetQuality(parent2.pet)), yanCell);

            // Only the second parent's name label is moved, to local y 88, keeping its x and z.
            cell.petName.transform.localPosition=new Vector3(cell.petName.transform.localPosition.x, 88, cell.petName.transform.localPosition.z);
        }

    }
   private void OnClose()
   {
       ProxyFormulaModule.Close();
   }
}
