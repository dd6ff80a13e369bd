/*
 * Wraps a pet portrait cell for a mix result slot, with a "new" marker and a show button. Awake
 * spawns the portrait prefab and Start instantiates it under this object, so setData, getData and
 * SetSelect rely on Start having run. OnShow hands the cell's current pet to the callback given to
 * setData.
 */
using System;
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;

public class PetMixResultCell : MonoBehaviour
{
	public const int state_PositivePet = 1;//系统自变异后生成的宠物,不需要进入图鉴
	public const int state_NegativePet = 2;//需要进入图鉴
		
	public UISprite newSprite;
	public UIButton showBtn;
	public PetTextureCell petCell;

	private Action<PetDto> _clickCallBackFun;
	private GameObject mPetMixResultCell;
	void Awake()
	{
		mPetMixResultCell = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellPrefab") as GameObject;
	}

	void Start()
	{
		addPet();
	}

	void Update()
	{
	}
	
	private void addPet()
	{
		GameObject prefab = this.mPetMixResultCell;

		if(prefab == null) {
			GameDebuger.Log("prefab == null",true);
			return;
		}
		
		GameObject obj = NGUITools.AddChild( gameObject, prefab );
		
		petCell = obj.GetComponent<PetTextureCell>();
		// The fresh cell starts cleared until setData fills it.
		petCell.clear();
	}


	/// <summary>
	/// 设置宠物 and 显示新
	/// </summary>
	/// <param name="dto">Dto.</param>
	public void setData(PetDto dto,PetTextureCell.OnPetClick petClickCallBack,Action<PetDto>  clickCallBackFun)
	{
		// The new marker appears only for pets the illustration model does not yet have.
		NGUITools.SetActiveSelf(newSprite.gameObject,!IllustrationManager.Instance.GetIllustrationModel().hasPet(dto.petId));
		NGUITools.SetActiveSelf(showBtn.gameObject,true);
		gameObject.SetActive(true);
		
		this._clickCallBackFun = clickCallBackFun;
		
		petCell.setData(dto,petClickCallBack,false,false);
	}
	
	public PetDto getData()
	{
		return petCell.getData();
	}
	
	public void clear()
	{
		NGUITools.SetActiveSelf(newSprite.gameObject,false);
		NGUITools.SetActiveSelf(showBtn.gameObject,false);
		if(petCell != null)
			petCell.clear();
	}
	
	public void SetSelect(bool b)
	{
		petCell.SetSelect(b);
	}
	
	private void OnShow()
	{
		if(_clickCallBackFun != null)
		{
			_clickCallBackFun(petCell.getData());
		}
	}
	
}
