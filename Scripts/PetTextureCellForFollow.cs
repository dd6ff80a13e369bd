/*
 * Wraps a PetTextureCell spawned from the pet cell prefab in Awake and adds a follow marker on top
 * of it. SetPetTextureForFollowData fills the inner cell, selected when the pet is the cage's
 * current pet, then SetFollowSelect shows the marker only for the pet whose id matches
 * PetFollowModel's follow id and whose followScale is not 0. Every path that hides the marker also
 * puts its z back to 0, and showing it moves z to -3.
 */
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;
using cn.gecko.player.msg;

public class PetTextureCellForFollow : MonoBehaviour {
	public const string petcellPrefab = "Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellPrefab";

	public PetTextureCell mPetTextureCell;

	public GameObject followSelect;
	
	private PetDto petDto;
	private void Awake()
	{
		// The inner cell must exist before any setter runs; if the prefab cannot be spawned, an
		// error is logged and mPetTextureCell stays null.
		CreatPetTextureCell();
		if ( followSelect!= null) {
			followSelect.transform.localPosition = new Vector3(followSelect.transform.localPosition.x, followSelect.transform.localPosition.y, 0);
			followSelect.SetActive(false);
		}
	}

	void CreatPetTextureCell()
    {
		        GameObject prefab = ResourcePoolManager.Instance.SpawnUIPrefab(petcellPrefab) as GameObject;
        if (prefab == null)
        {
            Debug.LogError("prefab == null");
            return;
        }
        // The inner cell becomes a child of this object.
        GameObject go = Utility.AddChild(base.gameObject, prefab);
        mPetTextureCell = go.GetComponent<PetTextureCell>();
    }

    /// <summary>
    /// 根据传过来的宠物信息，将数据传给宠物对象，填入宠物信息
    /// </summary>
    /// <param name="_petDto"></param>
    /// <param name="onPetClick"></param>
	public void SetPetTextureForFollowData(PetDto _petDto, PetTextureCell.OnPetClick onPetClick)
	{
        petDto = _petDto;
        // isSelect is true only when the id equals PetCageModel's current pet; the skill mark
        // keeps its default of false.
        mPetTextureCell.setData(_petDto, onPetClick, petDto.id == PetCageModel.Instance.CurrPet.id);
	    SetFollowSelect();
	}
	

	public void SetFollowSelect()
	{	
		// A null petDto, for example after SetPetDtoNull, hides the marker.
		if (petDto != null) {
            if (petDto.id == PetFollowModel.Instance.CurFollowPetId) {
                //跟随，非小动物
                if (petDto.pet.followScale == 0)
                {
                    // A followScale of 0 returns without touching the marker, so it keeps whatever
                    // state it had before.
                    return;
                }
                if (followSelect != null)
                {
			        followSelect.SetActive(true);
                    followSelect.transform.localPosition = new Vector3(followSelect.transform.localPosition.x, followSelect.transform.localPosition.y, -3);
                }
			}
			else 
			{
			    if (followSelect != null)
			    {
			        followSelect.transform.localPosition = new Vector3(followSelect.transform.localPosition.x, followSelect.transform.localPosition.y, 0);
			        followSelect.SetActive(false);
			    }
			}
		}
		else
		{
			if (followSelect != null) {
                followSelect.transform.localPosition = new Vector3(followSelect.transform.localPosition.x, followSelect.transform.localPosition.y, 0);
				followSelect.SetActive(false);
			}
		}
	}

	public void SetAllFollowSelectFalse()
	{
		// Hides the marker without looking at petDto or the follow id.
		if (followSelect != null) {
            followSelect.transform.localPosition = new Vector3(followSelect.transform.localPosition.x, followSelect.transform.localPosition.y, 0);
			followSelect.SetActive(false);
		}
	}

	public void SetPetDtoNull()
	{
		// Clears only the follow reference; the inner cell keeps its data and display.
		petDto = null;
	}
}
