/*
 * Shows a pet's family tree: the pet itself in a texture cell, plus its two parents and four
 * grandparents from the PetGenealogy entry keyed by the pet id. Awake creates the header cell;
 * Start, which needs pet to be set by then, fills the header and the tree. A parent is revealed
 * only when the player's illustration collection has the child. Each pair of grandparents is
 * revealed only when the collection also has that parent.
 */
using UnityEngine;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;

public class PedigreeController : MonoBehaviour 
{
	public GameObject childParent;
	public PedigreeItem parentItem1;
	public PedigreeItem parentItem2;
	public PedigreeItem grandParentItem1_1;
	public PedigreeItem grandParentItem1_2;
	public PedigreeItem grandParentItem2_1;
	public PedigreeItem grandParentItem2_2;
	
	//相关精灵
	private	PetTextureCell mPetTextureCell;

	public Pet pet{get;set;}
	
	void Awake()
	{
		
        CreatePetHeader();
	}

	void Start () 
	{
		// ProxyPedigreeModule.Open assigns pet after the module is opened, so pet is read here
		// rather than in Awake.
		if(pet==null){Debug.LogError("pet == null");return;}
		InitPetHeader();
		InitAllPedigressControls();
	}
	
    private void CreatePetHeader()
    {
        var prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellPrefab") as GameObject;
        if (prefab == null)
        {
            Debug.LogError("prefab == null");
			return;
        }
        var go = Utility.AddChild(childParent, prefab);
        mPetTextureCell = go.GetComponent<PetTextureCell>();
    }

	private void InitAllPedigressControls()
	{
		PetGenealogy petGenealogy = DataCache.getDtoByCls<PetGenealogy>(pet.id);
		if(petGenealogy==null){Debug.LogError("pet id "+pet.id +"is not exist in petgenealogy");return;}
		
		bool childGot = IllustrationManager.Instance.GetIllustrationModel().hasPet(pet.id);
		bool parent1Got = false;
		bool parent2Got = false;
		
		if( childGot == true )//要在孩子得到的情况下，才显示父母信息
		{
			if(petGenealogy.father1!=null)
				parent1Got = IllustrationManager.Instance.GetIllustrationModel().hasPet(petGenealogy.father1.id);
			if(petGenealogy.father2!=null)
				parent2Got = IllustrationManager.Instance.GetIllustrationModel().hasPet(petGenealogy.father2.id);
			
		}

        // Logs the ids and ownership flags for each pet in the tree.
        GameDebuger.Log("child id = "+pet.id+" own:"+childGot+"  , parent1 id = "+petGenealogy.father1Id +" own:" +parent1Got+ " , parent2 id = "+petGenealogy.father2Id+" own:"+ parent2Got);
		
		parentItem1.SetData(petGenealogy.father1, childGot);
		parentItem2.SetData(petGenealogy.father2, childGot);
		
		// Grandparents 1 and 2 depend on father1, and 3 and 4 on father2.
		grandParentItem1_1.SetData(petGenealogy.ancestry1, parent1Got);
		grandParentItem1_2.SetData(petGenealogy.ancestry2, parent1Got);
		
		grandParentItem2_1.SetData(petGenealogy.ancestry3, parent2Got);
		grandParentItem2_2.SetData(petGenealogy.ancestry4, parent2Got);
	}

    private void InitPetHeader()
    {
		if (mPetTextureCell == null)
        {
            Debug.LogError("mPetTextureCell == null");
            return;
        }
        // The header cell takes a PetDto, so the shown fields are copied from the Pet entry.
        PetDto dto = new PetDto();
		dto.petId = pet.id;
		dto.name = pet.name;
		dto.raceId = pet.raceId;
		dto.moodId = pet.moodId;
		dto.level = pet.level;
        mPetTextureCell.setDataIgnoreIntimate(dto);
        mPetTextureCell.SetSelect(false);
    }
	
	private void OnCloseButtonClicked()
	{
		ProxyPedigreeModule.Close();
	}
}
