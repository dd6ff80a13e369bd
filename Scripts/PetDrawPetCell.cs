/*
 * Shows one pet prize as a grid cell with a detail panel that starts hidden. setData fills the
 * cell (face texture, name, grade or cultivation stars, type icon, quality frame) and the panel's
 * labels from the prize's pet. OnClick and OnCloseTips open and close the panel. getData returns
 * the stored prize, clear drops it and hides the cell, and Destroy unloads the face texture of the
 * last pet shown.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.player.data;

public class PetDrawPetCell : MonoBehaviour
{
	public UITexture faceView;
	public UISprite qualitySprite;
	public UILabel petName;
	public UISprite levelSprte;
	public UISprite typeSprite;
	
	public GameObject petTips;
	public UILabel petNameLal;
	public UILabel petRaceLal;
	public UILabel petShapeTypeLal;
	public UILabel petPopulationLal;//体型
	public UILabel petLevelLal;//品阶或者修为
	public UILabel petType;
	public UILabel skillTipsLabel;//天生技能描述
	public UILabel trickTipsLabel;//特技描述

	public GameObject godGroup;
	public List<UISprite> godStarList;
	
	/// <summary>
	/// _dto is stored even when the prize has no pet. _pet changes only when setData finds one.
	/// </summary>
	private PetPrizeDto _dto;
	private Pet _pet;
	
	void Start()
	{
		
	}
	
	void Update()
	{
		
	}
	
	public void setData(PetPrizeDto dto)
	{
		NGUITools.SetActive(this.gameObject, true);
		NGUITools.SetActive(petTips, false);
		
		_dto = dto;
		
		// Without a prize pet, only the ids are logged and the method returns. The previous pet's
		// display and _pet stay in place.
		if(dto.petDrawPrize == null)
		{
			Debug.Log(_dto.id+"    >>>>   "+_dto.petDrawPrizeId);
			return;
		}
		
		_pet = dto.petDrawPrize.pet;
		PetFaceIcon1Loader.Instance.LoadToUITexture(faceView,_pet.id);
		petName.text = AppUtils.createColorText(_pet.name,AppUtils.GetColorByPetQuality( _pet) );
		handleLevelOrCultivation();//处理显示
		
		//处理类型图标
		typeSprite.gameObject.SetActive (false);
		// Types 0 and 1 get their sprite. Any other type leaves the icon hidden.
		if (_pet.type == 0) {
			typeSprite.gameObject.SetActive (true);
			typeSprite.spriteName = "PetPhy";
		}else if (_pet.type == 1) {
			typeSprite.gameObject.SetActive (true);
			typeSprite.spriteName = "PetMagic";
		}
		// The panel name is colored by population, while the cell name is colored by quality.
		petNameLal.text = AppUtils.createColorText(_pet.name,AppUtils.GetColorByPetPopulation( _pet));
		// Each panel line pairs a label in one color with its value in another.
		petRaceLal.text = AppUtils.createColorText(I18nMessagesManager.gettext( "种族："),0x549686)
			+ AppUtils.createColorText(_pet.race.name,0xFEF9AD);
		petShapeTypeLal.text = "["+AppUtils.getShapeType(_pet.shapeType) + "]";
		petPopulationLal.text = AppUtils.createColorText(I18nMessagesManager.gettext( "体型："),0x549686)
			+ AppUtils.createColorText(AppUtils.getPopulation(_pet.population),0xFEF9AD);
		if(_pet.variety == 0){//妖
			petLevelLal.text = AppUtils.createColorText(I18nMessagesManager.gettext("品阶："),0x549686)
				+ AppUtils.createColorText(""+_pet.level,0xFEF9AD);
		}else{//神
			petLevelLal.text = AppUtils.createColorText(I18nMessagesManager.gettext("境界："),0x549686)
				+ AppUtils.createColorText(_pet.initCultivation.name,AppUtils.GetColorByPetQuality( _pet));
		}
		// Any type other than 1 gets the physical-type text.
		petType.text = AppUtils.createColorText(I18nMessagesManager.gettext( "类型："),0x549686)
			+ AppUtils.createColorText(_pet.type==1?I18nMessagesManager.gettext("法术系"):I18nMessagesManager.gettext("物理系"),0xFEF9AD);
		
		//天生技能描述
		string skillTips = string.Empty;
		// Skill and trick names are comma-joined, unresolved ids are skipped and the trailing
		// comma is trimmed. When no name resolves, the placeholder text is used.
		if (_pet.skillSeriesId != null && _pet.skillSeriesId.Count > 0){
			for(int i = 0; i < _pet.skillSeriesId.Count; ++i){
				SkillSeries skiigroup = DataCache.getDtoByCls<SkillSeries>(_pet.skillSeriesId[i]);
				if(skiigroup != null){
					skillTips += skiigroup.name + ",";
				}
			}
		}		
		
		if (skillTips.Length>0) {
			skillTips = skillTips.Substring(0, skillTips.Length - 1);
			skillTips = AppUtils.createColorText(I18nMessagesManager.gettext("天生技能："), 0x549686)
				+ AppUtils.createColorText(skillTips, "fef9ad");
		} else {
			skillTips = AppUtils.createColorText(I18nMessagesManager.gettext("天生技能："), 0x549686)
				+ AppUtils.createColorText(I18nMessagesManager.gettext( "无技能"), "fef9ad");
		}
		skillTipsLabel.text = skillTips;
		
		//特技描述
		string trickTips = string.Empty;
		foreach(int trickId in _pet.trickId)
		{		
			Trick trickGroup = DataCache.getDtoByCls<Trick>(trickId);
			if(trickGroup != null){
				trickTips += trickGroup.name + ",";
			}
		}		
		
		if (trickTips.Length>0) {
			trickTips = trickTips.Substring(0, trickTips.Length - 1);
			trickTips = AppUtils.createColorText(I18nMessagesManager.gettext("特技："), 0x549686)
				+ AppUtils.createColorText(trickTips, "fef9ad");
				
		} else {
			trickTips = AppUtils.createColorText(I18nMessagesManager.gettext("特技："), 0x549686)
				+ AppUtils.createColorText(I18nMessagesManager.gettext("无特技"), "fef9ad");
		}
		trickTipsLabel.text = trickTips;
		//怪的类型  资质影响的颜色
		qualitySprite.spriteName = AppUtils.GetPetQualityUIAtlasName(_pet);
	}
	
	/// <summary>
	/// Variety 0 shows the level sprite, whose sprite name is the level number ("3" for level 3),
	/// and hides the star group. Other varieties show the first initCultivation.level stars with
	/// the cultivation icon and hide the rest of the three. For example, cultivation level 2 shows
	/// stars 0 and 1 and hides star 2.
	/// </summary>
	void handleLevelOrCultivation()
	{
		if(_pet.variety == 0){
			NGUITools.SetActiveSelf(levelSprte.gameObject, true);
			levelSprte.spriteName = "" + _pet.level;
			godGroup.SetActive(false);
		}else{
			NGUITools.SetActiveSelf(levelSprte.gameObject, false);
			godGroup.SetActive(true);
			int i=0;
			for( i=0; i< _pet.initCultivation.level; i++)
			{
				NGUITools.SetActiveSelf(godStarList[i].gameObject, true);
				godStarList[i].spriteName = _pet.initCultivation.icon;
			}
			for(; i< 3; i++)
				NGUITools.SetActiveSelf(godStarList[i].gameObject, false);
		}
	}
	
	public PetPrizeDto getData()
	{
		return _dto;
	}

	/// <summary>
	/// The cell is hidden, but _pet and its loaded texture stay until Destroy.
	/// </summary>
	public void clear()
	{
		_dto = null;
		NGUITools.SetActive(this.gameObject, false);
	}

	/// <summary>
	/// Unloads the texture for the pet from the last setData call that found one.
	/// </summary>
	public void Destroy(){
		PetFaceIcon1Loader.Instance.UnLoad (_pet.id);

	}
	void OnClick()
	{
		NGUITools.SetActive(petTips, true);
	}

	void OnCloseTips()
	{
		NGUITools.SetActive(petTips, false);
	}
}
