/*
 * Shows a skill series as a ten-slot growth chain of skill items joined by arrows, plus the
 * description of the selected item. Show spawns the three prefabs once and stores the dto.
 * SetSkillItem builds ten items and nine arrows on first use or hides them on later calls, then
 * JudgeShowSkillItemOrNot reveals the slots the series fills and styles each arrow by whether the
 * series' points reach that skill's cost. The single selection lives in oldSkillItemInfo and
 * changes through the SetSkillItem overload that takes an item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.data;

public class PetMixPetSkillController : MonoBehaviour
{
	//成长技能item和箭头的父节点
	public GameObject skillItemTable;
	public GameObject skillArrowTable;

	//成长技能名字
	public UILabel skillName;

	//技能描述
	public UILabel skillDescribeLbl;
	public UILabel needSkillPointLbl;

	/// <summary>
	/// Item and arrow lists are filled once and reused; arrow k connects item k to item k+1, so
	/// arrow i-1 is the one leading into item i.
	/// </summary>
	private List<GameObject> skillItemList;
	private List<GameObject> skillSeriesObjList;
	private List<GameObject> skillArrowList;

	private GameObject skillSeriesPrefab;
	private GameObject skillItemPrefab;
	private GameObject skillArrowPrefab;

	private SkillItemInfo oldSkillItemInfo;  //保存被选择的skill，恢复背景图

	private SkillSeriesDto skillSeriesDto;

	#region overried function
	public void Show(SkillSeriesDto dto)
	{
		// skillItemList doubles as the first-call flag for creating the lists and spawning the
		// prefabs.
		if(skillItemList == null)
		{
			skillItemList = new List<GameObject>();
			skillSeriesObjList = new List<GameObject>();
			skillArrowList = new List<GameObject>();

			skillSeriesPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetSkillContent/SkillBtnObj") as GameObject;
			skillItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetSkillContent/SkillItem") as GameObject;
			skillArrowPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetSkillContent/Skillarow") as GameObject;
		}

		NGUITools.SetActiveSelf(gameObject,true);

		skillName.text = dto.skillSeries.name;
		// The dto must be stored before SetSkillItem runs, since that method reads this field
		// instead of taking a parameter.
		skillSeriesDto = dto;

		SetSkillItem();
	}


	/// <summary>
	/// 设置和布置skillItem
	/// </summary>
	private void SetSkillItem()
	{
		//初始化布置skilItem和线段
		if(skillItemList.Count == 0)
		{

			//成长技能item坐标 index 0桢
			Vector3 skillItemLeftBeginPor = new Vector3(44,-24f,0);
			Vector3 skillItemRightBeginPor = new Vector3(396,-118f,0);

			Vector3 xLineLeftBeginPor = new Vector3(89,62f,0);
			Vector3 xLineRightBeginPor = new Vector3(352f,-27f,0);

			// The ten slots form a U: items 0-4 run left to right on the top row and items 5-9 run
			// right to left below, so the chain reads in order around the turn.
			for(int i=0; i < 10; i++)
			{
				//1、skillItem和线段的初始化（排成两行５列）
				if(i < 5) //上面一排 
				{
					#region skillItem的位置初始化
					//skillItem的位置初始化
					GameObject item = NGUITools.AddChild(skillItemTable,skillItemPrefab);
					item.transform.localPosition = new Vector3(skillItemLeftBeginPor.x + i * 88, skillItemLeftBeginPor.y);                
					item.name = i.ToString();
					item.SetActive(false);
					skillItemList.Add(item);
					#endregion

					#region xline skill的初始化
					if(i<4)
					{
						GameObject xLine = NGUITools.AddChild(skillArrowTable,skillArrowPrefab);

						xLine.transform.localPosition = new Vector3(xLineLeftBeginPor.x + 88 * i, xLineLeftBeginPor.y); 
						xLine.transform.localScale = new Vector3(35,29,0);

						xLine.SetActive(false);
						skillArrowList.Add(xLine);
					}
					else //最后连接两行的箭头
					{
						// Item 4's arrow is rotated 270 degrees about z to bridge from the end of
						// the top row down to item 5.
						GameObject YLine = NGUITools.AddChild(skillArrowTable,skillArrowPrefab);

						YLine.transform.localPosition = new Vector3(392.5f,11.2f, 0);
						YLine.transform.localScale = new Vector3(35f,29f,0);
						YLine.transform.localEulerAngles = new Vector3(0f,0,270);

						YLine.SetActive(false);
						skillArrowList.Add(YLine);
					}
					#endregion
				}
				else //下面一排 
				{
					// i_real is the position counted from the right end of the bottom row, i - 5;
					// for i = 7 the item goes at x = 396 - 2*88 = 220, under top-row item 2.
					int i_real = 0;
					switch(i)
					{
					case 5: i_real = 0; break;
					case 6: i_real = 1; break;
					case 7: i_real = 2; break;
					case 8: i_real = 3; break;
					case 9: i_real = 4; break;
					}

					#region skillItem的初始化
					GameObject item = NGUITools.AddChild(skillItemTable,skillItemPrefab);

					item.transform.localPosition = new Vector3(skillItemRightBeginPor.x - i_real * 88, skillItemRightBeginPor.y);                
					item.name = i.ToString();
					item.SetActive(false);
					skillItemList.Add(item);
					#endregion

					#region xline skill的初始化
					if(i < 9)
					{
						GameObject xLine = NGUITools.AddChild(skillArrowTable,skillArrowPrefab);

						xLine.transform.localPosition = new Vector3(xLineRightBeginPor.x - 88 * i_real, xLineRightBeginPor.y); 
						// Quaternion(0,180,0,0) is a half turn about the y axis, mirroring the
						// bottom-row arrows to match that row's reversed order.
						xLine.transform.localRotation = new Quaternion(0,180,0,0);
						xLine.transform.localScale = new Vector3(35,29,0);

						xLine.SetActive(false);
						skillArrowList.Add(xLine);
					}
					#endregion
				}
			}

			JudgeShowSkillItemOrNot(skillSeriesDto);
		}
		else //skillItem和箭头是初始化好的，只是需要隐藏并且在设置一下数据
		{
			for(int i=0; i < skillItemList.Count; i++)
			{
				skillItemList[i].SetActive(false);
			}

			for(int i=0; i < skillArrowList.Count; i++)
			{
				skillArrowList[i].SetActive(false);
			}

			JudgeShowSkillItemOrNot(skillSeriesDto);
		}
	}


	/// <summary>
	/// 判断skillItem是否显示,仅仅显示
	/// </summary>
	/// <param name="skillSeriesDto">Skill series dto.</param>
	private void JudgeShowSkillItemOrNot(SkillSeriesDto skillSeriesDto)
	{
		SkillSeriesDto skillSeriesDto_ = skillSeriesDto;
		SkillSeries ss = skillSeriesDto_.skillSeries;

		for(int i = 0 ; i < ss.skillId.Count ; i ++)
		{
			// A skill id of 0 leaves its slot hidden; the arrow into each shown item is still the
			// one at its own index minus one.
			if(ss.skillId[i] != 0)
			{
				Skill skill = (Skill) DataCache.getDtoByCls<Skill>( ss.skillId[i] );

				// Series with more than ten skills show only the first ten.
				if(i < skillItemList.Count)
				{
					skillItemList[i].SetActive(true);
					if(i > 0)
					{
						skillArrowList[i - 1].SetActive(true);
					}

					// skillPoint is parallel to skillId; a skill counts as reached when its cost
					// is at most the dto's points, e.g. cost 3 with 5 points turns the arrow
					// opaque.
					if(ss.skillPoint[i] <= skillSeriesDto_.skillPoint) //说明是选中状态
					{
						if(i > 0)
						{
							skillArrowList[i - 1].GetComponent<UISprite>().alpha = 1;
							skillArrowList[i - 1].GetComponent<UISprite>().spriteName = "skillarowed";
						}

						skillItemList[i].GetComponent<SkillItemInfo>().SetData(ss.skillPoint[i],skill,skillSeriesDto_,SetSkillItem,true,i);
					}
					else
					{
						if(i > 0)
						{
							skillArrowList[i - 1].GetComponent<UISprite>().alpha = 0.5f;
							skillArrowList[i - 1].GetComponent<UISprite>().spriteName = "skillarow";
						}

						skillItemList[i].GetComponent<SkillItemInfo>().SetData(ss.skillPoint[i],skill,skillSeriesDto_,SetSkillItem,true,i);
					}
				}
			}
		}

		// The first slot is selected after every refresh, which also rewrites the description
		// labels.
		SetSkillItem(skillItemList[0].GetComponent<SkillItemInfo>());
	}

	/// <summary>
	/// 设置选中状态
	/// </summary>
	/// <param name="newSkillItemInfo">Skill item info.</param>
	public void SetSkillItem(SkillItemInfo newSkillItemInfo)
	{
		//恢复原来选择的item背景
		if(oldSkillItemInfo != null)
		{
			oldSkillItemInfo.SetSelected(false);
		}

		// Passing null clears the selection and leaves the description labels unchanged.
		oldSkillItemInfo = newSkillItemInfo;

		if(oldSkillItemInfo != null)
		{
			oldSkillItemInfo.SetSelected(true);
			//改变文本描述
			SetSkillDescoribe(oldSkillItemInfo);
		}
	}

	/// <summary>
	/// 改变文本描述
	/// </summary>
	/// <param name="_oldSkillItemInfo">Skill item info.</param>
	private void SetSkillDescoribe(SkillItemInfo _oldSkillItemInfo)
	{
		// Items whose skill is null keep the previous description text.
		if(_oldSkillItemInfo.skill == null)
		{
			return;
		}
		skillDescribeLbl.text = _oldSkillItemInfo.skill.description;
		// The cost is read from oldSkillItemInfo, which SetSkillItem has just pointed at this same
		// item.
		needSkillPointLbl.text = I18nMessagesManager.gettext("所需技能点： ") + AppUtils.createColorText(oldSkillItemInfo.skillPoint.ToString() , "1eff38");
	}

	public void Close()
	{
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
