/*
 * Fills a pet detail panel from a PetDto and draws the pet's five maximum stats as a radar-style
 * pentagon mesh. Show creates the pet portrait cell on its first call and writes the colored text
 * labels. It then turns each max stat into a radius, stores the radii in the five qualification
 * fields, and DrawPentagon reads those fields to rebuild the mesh on pentagonDraw. Show and Close
 * toggle the panel's visibility through NGUITools.SetActiveSelf.
 */
using System;
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.player.data;

public class PetMixPetInfoController : MonoBehaviour
{
	public GameObject petCellPos;
	public UILabel petRaceLal;
	public UILabel petType;
	public UILabel petPopulationLal;
	public UILabel petLevelLal;
	public UILabel petSkillLabel;
	public UILabel petTrickLabel;
	public UILabel basePowerLal;
	public UILabel baseAgilityLal;
	public UILabel baseIntelligenceLal;
	public UILabel baseEnduranceLal;
	public UILabel baseSpiritLal;
	
	public GameObject pentagonDraw;
	private const float _MaxQualification = 150f;	//五围范围
	/// <summary>
	/// Radii along each pentagon axis, in mesh units, recomputed in every Show before DrawPentagon
	/// reads them.
	/// </summary>
	private float _IntelligenceQualification;
	private const float _MaxQualificationLenght = 60f; //每围尺寸
	private float _AgilityQualification;
	private float _PowerQualification;
	private float _EnduranceQualification;
	private float _SpiritQualification;

	/// <summary>
	/// Portrait cell instantiated once under petCellPos and reused by later Show calls.
	/// </summary>
	private PetTextureCell petFace;
	private GameObject mPetCellPrefab;

	/// <summary>
	/// If the portrait prefab can't be spawned, the method logs and returns before the panel is
	/// activated, so no labels or mesh are updated.
	/// </summary>
	public void Show(PetDto dto)
	{
		if(petFace == null)
		{
			if(this.mPetCellPrefab == null)
			{
				this.mPetCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellPrefab") as GameObject;
			}
			GameObject prefab = this.mPetCellPrefab;
			if(prefab == null)
			{
				GameDebuger.Log("prefab == null",true);
				return;
			}
			GameObject obj = NGUITools.AddChild(petCellPos, prefab);
			petFace = obj.GetComponent<PetTextureCell>();
		}
		NGUITools.SetActiveSelf(gameObject,true);
		petFace.setData(dto,null);
		Pet pet = dto.pet;

		petRaceLal.text = AppUtils.createColorText(I18nMessagesManager.gettext("种族："),0x549686) + AppUtils.createColorText(dto.race.name,0xFEF9AD);
		// A type of 1 shows the magic-series label; any other value shows the physical-series
		// label.
		petType.text = AppUtils.createColorText(I18nMessagesManager.gettext("类型："),0x549686) + AppUtils.createColorText(pet.type == 1?I18nMessagesManager.gettext("法术系"):I18nMessagesManager.gettext("物理系"),0xFEF9AD);
		petPopulationLal.text = AppUtils.createColorText(I18nMessagesManager.gettext("体型："),0x549686) + AppUtils.createColorText(AppUtils.getPopulation(pet.population),0xFEF9AD);
		petLevelLal.text = AppUtils.createColorText(I18nMessagesManager.gettext("品阶："),0x549686) + AppUtils.createColorText("" + pet.level,0xFEF9AD);
		
		// Skill series names are looked up one by one in DataCache; ids with no cached entry are
		// skipped, and the names are joined with commas.
		string skillSerStr = string.Empty;
		if(pet.skillSeriesId != null && pet.skillSeriesId.Count > 0)
		{
			for(int i=0;i<pet.skillSeriesId.Count;i++)
			{
				SkillSeries skillSeriesDto = (SkillSeries)DataCache.getDtoByCls<SkillSeries>(pet.skillSeriesId[i]);
				if(skillSeriesDto != null)
				{
					skillSerStr = skillSerStr + skillSeriesDto.name + ",";
				}
			}
		}
		
		if(skillSerStr.Length > 0)
		{
			// Drops the trailing comma left by the loop, so "A,B," becomes "A,B".
			skillSerStr = skillSerStr.Substring(0,skillSerStr.Length - 1);
			skillSerStr = I18nMessagesManager.gettext("天生技能: ") + AppUtils.createColorText(skillSerStr,"FFFFFF");
		}
		else
		{
			skillSerStr = I18nMessagesManager.gettext("天生技能: ") + AppUtils.createColorText(I18nMessagesManager.gettext("无技能"),"FFFFFF");
		}
		petSkillLabel.text = skillSerStr; //天生技能
		
		string trickStr = string.Empty;
		// Trick names are joined the same way; an empty trickId list yields the no-trick text.
		for(int i=0;i<pet.trickId.Count;i++)
		{
			Trick trickDto = (Trick)DataCache.getDtoByCls<Trick>(pet.trickId[i]);
			if(trickDto != null)
			{
				trickStr = trickStr + trickDto.name + ",";
			}
		}
		if(trickStr.Length > 0)
		{
			trickStr = trickStr.Substring(0,trickStr.Length - 1);
			trickStr = I18nMessagesManager.gettext("特技: ") + AppUtils.createColorText(trickStr,"FFFFFF");
		}
		else
		{
			trickStr = I18nMessagesManager.gettext("特技: ") + AppUtils.createColorText(I18nMessagesManager.gettext("无特技"),"FFFFFF");
		}
		petTrickLabel.text = trickStr; //特技
		
		basePowerLal.text = I18nMessagesManager.gettext("力量 ") + pet.maxPower;
		baseAgilityLal.text = I18nMessagesManager.gettext("敏捷 ") + pet.maxAgility;
		baseIntelligenceLal.text = I18nMessagesManager.gettext("智力 ") + pet.maxIntelligence;
		baseEnduranceLal.text = I18nMessagesManager.gettext("耐力 ") + pet.maxEndurance;
		baseSpiritLal.text = I18nMessagesManager.gettext("精神 ") + pet.maxSpirit;
		
		// Each radius is the max stat's square root rounded to the nearest integer, times 60/12 =
		// 5: a stat of 400 gives 20*5 = 100, and a stat of 150 gives (int)(12.25+0.5) = 12, so 60.
		_IntelligenceQualification = ((int)(System.Math.Pow(pet.maxIntelligence,0.5) + 0.5))*_MaxQualificationLenght / 12;
		_AgilityQualification = ((int)(System.Math.Pow(pet.maxAgility,0.5) + 0.5))*_MaxQualificationLenght / 12;
		_PowerQualification = ((int)(System.Math.Pow(pet.maxPower,0.5) + 0.5)) * _MaxQualificationLenght / 12;
		_EnduranceQualification = ((int)(System.Math.Pow(pet.maxEndurance,0.5) + 0.5))*_MaxQualificationLenght / 12;
		_SpiritQualification = ((int)(System.Math.Pow(pet.maxSpirit,0.5) + 0.5))*_MaxQualificationLenght / 12;
		DrawPentagon();
	}
	
	
	/// <summary>
	/// 为五边形添加皮肤
	/// </summary>
	private void DrawPentagon()
	{
		// Builds five separate triangles, each from the origin to two neighbouring axis tips; the
		// axes sit 72 degrees apart at 18 (intelligence), 90 (agility), 162 (power), 234
		// (endurance) and 306 (spirit) degrees, each tip at its stat's radius.
		MeshFilter meshfilter = pentagonDraw.GetComponent<MeshFilter>();
		Mesh mesh = meshfilter.mesh;
		// Vertices are not shared between triangles, so the origin and every tip appear more than
		// once, giving 15 vertices in triangle order.
		mesh.vertices = new Vector3[]{
			Vector3.zero,                                   //1
			new Vector3(Mathf.Cos(18f/180.0f* Mathf.PI) * _IntelligenceQualification,    Mathf.Sin(18f/180.0f* Mathf.PI) * _IntelligenceQualification,0),    //3
			new Vector3(Mathf.Cos(90f/180.0f* Mathf.PI) * _AgilityQualification,    Mathf.Sin(90f/180.0f* Mathf.PI) * _AgilityQualification,0),        //4
			Vector3.zero, //1
			new Vector3(Mathf.Cos(90f/180.0f* Mathf.PI) * _AgilityQualification,     Mathf.Sin(90f/180.0f* Mathf.PI) * _AgilityQualification,0),        //4
			new Vector3(Mathf.Cos(162f/180.0f* Mathf.PI) * _PowerQualification,    Mathf.Sin(162f/180.0f* Mathf.PI) * _PowerQualification,0),        //5
			Vector3.zero, //1
			new Vector3(Mathf.Cos(162f/180.0f* Mathf.PI) * _PowerQualification,    Mathf.Sin(162f/180.0f* Mathf.PI) * _PowerQualification,0),        //5
			new Vector3(Mathf.Cos(234f/180.0f* Mathf.PI) * _EnduranceQualification,    Mathf.Sin(234f/180.0f* Mathf.PI) * _EnduranceQualification,0),    //2
			Vector3.zero, //1
			new Vector3(Mathf.Cos(234f/180.0f* Mathf.PI) * _EnduranceQualification,    Mathf.Sin(234f/180.0f* Mathf.PI) * _EnduranceQualification,0),    //2
			new Vector3(Mathf.Cos(306f/180.0f* Mathf.PI) * _SpiritQualification,    Mathf.Sin(306f/180.0f* Mathf.PI) * _SpiritQualification,0),		//6
			Vector3.zero, //1
			new Vector3(Mathf.Cos(306f/180.0f* Mathf.PI) * _SpiritQualification,    Mathf.Sin(306f/180.0f* Mathf.PI) * _SpiritQualification,0),		//6
			new Vector3(Mathf.Cos(18f/180.0f* Mathf.PI) * _IntelligenceQualification,    Mathf.Sin(18f/180.0f* Mathf.PI) * _IntelligenceQualification,0)	//3
		};
		// One UV per vertex, in the same order: the origin maps to the texture centre and the two
		// tips of each triangle to the left-edge corners (0,0) and (0,1).
		mesh.uv = new Vector2[]{
			new Vector2(0.5f,0.5f),
			new Vector2(0.0f,0.0f),
			new Vector2(0.0f,1.0f),
			
			new Vector2(0.5f,0.5f),
			new Vector2(0.0f,0.0f),
			new Vector2(0.0f,1.0f),
			
			new Vector2(0.5f,0.5f),
			new Vector2(0.0f,0.0f),
			new Vector2(0.0f,1.0f),
			
			new Vector2(0.5f,0.5f),
			new Vector2(0.0f,0.0f),
			new Vector2(0.0f,1.0f),
			
			new Vector2(0.5f,0.5f),
			new Vector2(0.0f,0.0f),
			new Vector2(0.0f,1.0f)};
		mesh.RecalculateNormals();
		// Indices simply run 0 to 14 because the vertex array already lists the five triangles in
		// sequence.
		mesh.triangles = new int[]{0,1,2,3,4,5,6,7,8,9,10,11,12,13,14};
	}

	#region overried function
	public void Close()
	{
		// Hides the panel without clearing the portrait cell, which the next Show reuses.
		NGUITools.SetActiveSelf(gameObject,false);
	}
	#endregion

	#region event handle
	private void OnClose()
	{
		Close();
	}
	#endregion
}
