/*
 * Draws one pet entry: face texture, quality-coloured name with grade, either a level sprite or
 * cultivation stars, battle-line and type badges, intimacy, quality frame and a marker shown when
 * nature and variety are both 0; it stores the PetDto and a click callback that OnClick invokes.
 * Most public fill methods run the two-argument setData first and then overwrite parts of it
 * (name, marker, selection, skill mark), so that base fill has to come before the overrides.
 * setDataJustIcon and setDataWithoutBattleLine fill the cell on their own with fewer parts shown.
 * getData and clear let owners read and reuse cells, and Destroy unloads the face texture.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.pet.data;

public class PetTextureCell : MonoBehaviour
{
	/// <summary>
	/// Receives the PetDto stored in the cell when it is clicked.
	/// </summary>
	public delegate void OnPetClick(PetDto dto);

	public UITexture faceView;
	public UILabel petName;
	public UISprite levelSprte;
	public UISprite battleLineSprite;
	public GameObject selectSprite;
	public UISprite typeSprite;
	public GameObject loveGroup;
	public UILabel lovelbl;
	public UISprite qualitySprite;
	public UISprite mixSprite;
     #region 宠物技能(高级技能)提示相关
	/// <summary>
	/// May be left unassigned; JudgePetSkill returns at once in that case.
	/// </summary>
	public GameObject _skillTipMark;


	#endregion

    /*--------------------------神将--------------------------*/
    public GameObject godGroup;
    /// <summary>
    /// handleLevelOrCultivation turns on one star per cultivation level and turns off the rest,
    /// walking indexes up to three.
    /// </summary>
    public List<UISprite> godStarList;

	/// <summary>
	/// Null after icon-only or no-callback fills, which makes OnClick do nothing.
	/// </summary>
	private OnPetClick _petClickCallBack;

	private PetDto _dto;
	/// <summary>
	/// Start applies this value, so a selection set before Start is still shown.
	/// </summary>
	private bool _isSelect = false;

	void Start() {
		SetSelect(_isSelect);
	}

	/// <summary>
	/// 载入
	/// </summary>
	/// <param name="dto"></param>
	public void setData(PetDto dto, OnPetClick petClickCallBack) {
		// Reactivates the object, so a cell hidden by clear shows again when refilled.
		this.gameObject.SetActive(true);
		_dto = dto;
		this._petClickCallBack = petClickCallBack;
		PetFaceIcon1Loader.Instance.LoadToUITexture(this.faceView, _dto.petId);
        // The pet name in its quality colour is followed by "Lv" and the grade in white
        // (0xffffff).
        petName.text = AppUtils.createColorText(_dto.name, AppUtils.GetColorByPetQuality(_dto)) + AppUtils.createColorText("Lv" + _dto.grade, 0xffffff);
      
        handleLevelOrCultivation();

		// The starting line is checked before the bench, so a pet reported in both shows the
		// starting badge.
		if (PlayerModel.Instance.isPetInBattleLineFirst(_dto.id)) {
            this.battleLineSprite.gameObject.SetActive(true);
            this.battleLineSprite.spriteName = "StartingA";
		} else if (PlayerModel.Instance.isPetInBattleLineBench(_dto.id)) {
            this.battleLineSprite.gameObject.SetActive(true);
            this.battleLineSprite.spriteName = "BenchA";
		} else {
            this.battleLineSprite.gameObject.SetActive(false);
		}

		// Hidden first, so pet types other than 0 and 1 show no type icon.
		typeSprite.gameObject.SetActive(false);
		if (_dto.pet.type == 0) {
            this.typeSprite.gameObject.SetActive(true); ;
            typeSprite.spriteName = "PetPhy";
		}
		else if (_dto.pet.type == 1) {
            this.typeSprite.gameObject.SetActive(true);
            typeSprite.spriteName = "PetMagic";
		}

		// A negative intimacy hides the intimacy group; zero and above are shown as a number.
		if (_dto.intimate < 0) {
			NGUITools.SetActive(loveGroup, false);
		}
		else {
			NGUITools.SetActive(loveGroup, true);
			lovelbl.text = _dto.intimate.ToString();
		}

        qualitySprite.spriteName = AppUtils.GetPetQualityUIAtlasName(_dto);
		// The marker is optional and shown only when nature and variety are both 0; it sits left
		// of the centred name at half the name's drawn width plus 8, so a relativeSize.x of 5 at
		// scale 20 gives width 100 and x = -58.
		if(mixSprite != null) {
			NGUITools.SetActive(mixSprite.gameObject, _dto.nature == 0 && _dto.variety == 0);
			if(_dto.nature == 0 && _dto.variety == 0) {
				float mixSpriteNamePosf = petName.relativeSize.x * petName.transform.localScale.x;
				mixSprite.transform.localPosition = new Vector3(-mixSpriteNamePosf / 2 - 8f ,  mixSprite.transform.localPosition.y, 0f);
			}
		}
	}

	/// <summary>
	/// 载入 只忽略亲密度
	/// </summary>
	/// <param name="dto"></param>
	public void setDataIgnoreIntimate(PetDto dto) {
		// setData(dto) already clears the name and the callback; only the intimacy group is then
		// hidden.
		setData(dto);
		NGUITools.SetActive(loveGroup, false);
	}

	/// <summary>
	/// 载入 只忽略亲密度✔
	/// </summary>
	/// <param name="dto"></param>
	public void setDataIgnoreIntimate(PetDto dto, OnPetClick petClickCallBack, String name) {
		// The name overload fills first, then intimacy is hidden on top of it.
		setData(dto, petClickCallBack, name);
		NGUITools.SetActive(loveGroup, false);
	}

	/// <summary>
	/// 载入 只显示Icon不显示亲密度
	/// </summary>
	/// <param name="dto"></param>
	public void setDataJustIconWithoutIntimate(PetDto dto) {
		// Hides the intimacy group that setDataJustIcon may have turned on.
		setDataJustIcon(dto);
		loveGroup.SetActive(false);
	}

	/// <summary>
	/// 处理是神将还是普通的妖灵
	/// </summary> 
	void handleLevelOrCultivation()
	{ 

		// The template's variety picks the display: 0 uses the level number as the sprite name,
		// anything else shows the cultivation star group.
		if (_dto.pet.variety == 0)
		{
            NGUITools.SetActiveSelf(this.levelSprte.gameObject, true);
			levelSprte.spriteName = "" + _dto.level;
			godGroup.SetActive(false);
		}
		else
		{
            NGUITools.SetActiveSelf(this.levelSprte.gameObject, false);
		    godGroup.SetActive(true);
		    int i = 0;
		    // One star per cultivation level, each using the cultivation icon; a level of 2 turns
		    // on stars 0 and 1 and the second loop turns off star 2.
		    for (i = 0; i < _dto.cultivation.level; i++)
		    {
		        NGUITools.SetActiveSelf(this.godStarList[i].gameObject, true);
		        this.godStarList[i].spriteName = _dto.cultivation.icon;
		    }
		    for (; i < 3; i++)
		    {
		        NGUITools.SetActiveSelf(this.godStarList[i].gameObject, false);
		    }
        }
    }

	/// <summary>
	/// 载入 只显示Icon
	/// </summary>
	/// <param name="dto"></param>
	public void setDataJustIcon(PetDto dto) {
		this.gameObject.SetActive(true);
		_dto = dto;
		// Icon-only cells keep no callback, so clicks on them are ignored.
		this._petClickCallBack = null;
		PetFaceIcon1Loader.Instance.LoadToUITexture(this.faceView, _dto.petId);
		// The name object is hidden rather than its text cleared, and the marker is hidden with
		// it.
		petName.gameObject.SetActive(false);
		if (mixSprite != null) {
			NGUITools.SetActive(mixSprite.gameObject, false);
		}

		qualitySprite.spriteName = AppUtils.GetPetQualityUIAtlasName(_dto);
        handleLevelOrCultivation(); 
		battleLineSprite.gameObject.SetActive(false);
		typeSprite.gameObject.SetActive(false);
		if (_dto.pet.type == 0) {
            typeSprite.gameObject.SetActive(true);
            typeSprite.spriteName = "PetPhy";
		}
		else if (_dto.pet.type == 1) {
			typeSprite.gameObject.SetActive(true);
            typeSprite.spriteName = "PetMagic";
		}
		if (_dto.intimate < 0) {
			NGUITools.SetActive(loveGroup, false);
		}
		else {
			NGUITools.SetActive(loveGroup, true);
			lovelbl.text = _dto.intimate.ToString();
		}
	}


	/// <summary>
	/// Only setDataIgnoreIntimateWithOnClick reaches this; it fills like the two-argument setData
	/// but always hides the battle-line badge and the intimacy group.
	/// </summary>
	private void setDataWithoutBattleLine(PetDto dto, OnPetClick petClickCallback) {
		this.gameObject.SetActive(true);
		_dto = dto;
		this._petClickCallBack = petClickCallback;
		PetFaceIcon1Loader.Instance.LoadToUITexture(this.faceView, _dto.petId);

        petName.text = AppUtils.createColorText(_dto.name, AppUtils.GetColorByPetQuality(_dto)) + AppUtils.createColorText("Lv" + _dto.grade, 0xffffff);
      
        handleLevelOrCultivation();
		qualitySprite.spriteName = AppUtils.GetPetQualityUIAtlasName(_dto);

		battleLineSprite.gameObject.SetActive(false);
		typeSprite.gameObject.SetActive(false);
		if (_dto.pet.type == 0) {
            this.typeSprite.gameObject.SetActive(true); ;
            typeSprite.spriteName = "PetPhy";
		}
		else if (_dto.pet.type == 1) {
            this.typeSprite.gameObject.SetActive(true);
            typeSprite.spriteName = "PetMagic";
		}

		loveGroup.SetActive(false);

		qualitySprite.spriteName = AppUtils.GetPetQualityUIAtlasName(_dto);
		if (mixSprite != null) {
			NGUITools.SetActive(mixSprite.gameObject, _dto.nature == 0 && _dto.variety == 0);
			if (_dto.nature == 0 && _dto.variety == 0) {
				float mixSpriteNamePosf = petName.relativeSize.x * petName.transform.localScale.x;
				mixSprite.transform.localPosition = new Vector3(-mixSpriteNamePosf / 2 - 8f, mixSprite.transform.localPosition.y, 0f);
			}
		}
	}

	/// <summary>
	/// 载入 忽略亲密度✔
	/// </summary>
	/// <param name="dto"></param>
	public void setDataIgnoreIntimateWithOnClick(PetDto dto, OnPetClick petClickCallBack) {
		setDataWithoutBattleLine(dto, petClickCallBack);
		// Clears any selection left on a reused cell.
		this._isSelect = false;
		SetSelect(_isSelect);
	}


	/// <summary>
	/// 载入
	/// </summary>
	/// <param name="dto"></param>
	public void setData(PetDto dto, OnPetClick petClickCallBack, bool isSelect,bool showSkillTipMark=false) {
		// Selection and the optional skill mark are applied after the base fill, which leaves both
		// untouched.
		setData(dto, petClickCallBack);
		_isSelect = isSelect;
		SetSelect(_isSelect);
        if (showSkillTipMark)
        {
            JudgePetSkill();
        }
	}
	/// <summary>
	/// 载入
	/// </summary>
	/// <param name="dto"></param>
	public void setData(PetDto dto, OnPetClick petClickCallBack,String name) {
		setData(dto, petClickCallBack);
		_isSelect = false;
        // Replaces the name and grade with the given text in the pet's quality colour; the marker
        // is hidden because it was placed for the old name.
        petName.text = AppUtils.createColorText(name, AppUtils.GetColorByPetQuality(dto));
		if (mixSprite != null) {
			NGUITools.SetActive(mixSprite.gameObject, false);
		}
		SetSelect(_isSelect);
	}

	/// <summary>
	/// 载入
	/// </summary>
	/// <param name="dto"></param>
	public void setData(PetDto dto) {
		// No callback, so this cell ignores clicks; the name is then emptied and the marker
		// hidden.
		setData(dto, null);
		_isSelect = false;
		petName.text = String.Empty;
		if (mixSprite != null) {
			NGUITools.SetActive(mixSprite.gameObject, false);
		}
		SetSelect(_isSelect);
	}

	public void setData(PetDto dto,bool showSkillTipMark)
	{
		// The skill mark is judged only after the base fill has stored the dto it reads.
		setData(dto);
		if (showSkillTipMark)
		{
			JudgePetSkill();
		}
	}

	/// <summary>
	/// 设置亲密度是否显示
	/// </summary>
	/// <param name="v"></param>
	public void SetLoveGroupActive(bool v) {
		NGUITools.SetActive(loveGroup, v);
	}

	/// <summary>
	/// 刷新出战状态
	/// </summary>
	public void UpDateLineup() {
		// Does nothing before the first fill or after clear.
		if (_dto == null) {
			return;
		}
		// Uses the same starting-before-bench order as setData, refreshing only the badge without
		// a full refill.
		if (PlayerModel.Instance.isPetInBattleLineFirst(_dto.id)) {
			battleLineSprite.gameObject.SetActive(true);
			battleLineSprite.spriteName = "StartingA";
		}
		else if (PlayerModel.Instance.isPetInBattleLineBench(_dto.id)) {
			battleLineSprite.gameObject.SetActive(true);
			battleLineSprite.spriteName = "BenchA";
		}
		else {
			battleLineSprite.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// 获得数据
	/// </summary>
	/// <returns></returns>
	public PetDto getData() {
		return _dto;
	}

	public void SetSelect(bool b) {
		// The state is stored as well as shown so that Start can re-apply it.
		this._isSelect = b;
		selectSprite.gameObject.SetActive(_isSelect);
	}
	public void clear() {
		// Dropping the dto makes OnClick pass null and makes UpDateLineup a no-op until the next
		// fill.
		_dto = null;
		this.gameObject.SetActive(false);
		// Also puts the object's name back to the prefab clone name.
		this.gameObject.name = "PetTextureCellPrefab(Clone)";
	}

	//点击
	public void OnClick() {
		if (_petClickCallBack != null) {
			// Passes the stored dto, which is null after clear.
			_petClickCallBack(_dto);
		}
	}
    #region 宠物技能(高级技能)提示相关操作
	public void JudgePetSkill()
	{
        if (_skillTipMark == null) return;
        // Hidden first, so a pet outside the lineup ends with the mark hidden.
        _skillTipMark.SetActive(false);
        if (!PetLineupSkillUIInfoModel.Instance.JugdePetInLineup(_dto.id))
            return;
        // The mark is shown only when the pet is in the lineup and PetLineupSkillUIInfoModel
        // reports a matching skill.
        if (PetLineupSkillUIInfoModel.Instance.JudgeSkillInPet(_dto))
        {
            _skillTipMark.SetActive(true);
        }
        else
        {
            _skillTipMark.SetActive(false);
        }
	}
	#endregion

	public void Destroy() {
        // Unloads the face texture by the petId of the last dto loaded into this cell.
        PetFaceIcon1Loader.Instance.UnLoad(_dto.petId);
	}
}
