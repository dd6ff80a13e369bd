/*
 * Fills one row of an acceptable-missions list from one of three sources: a player mission DTO, a
 * cycle-mission NPC, or the grade-banded refresh-mission NPC. Each entry point writes the title,
 * scene, NPC name with a matching underline, and target text into NGUI labels. It also stores the
 * NPC that FindGuidNpc later walks the player to. For a mission DTO whose type is not 3, the row
 * also grows its backgrounds by the measured target-text height, shifts the toggle button and
 * fold-out down, fills the reward grid with spawned item cells and hides the fold-out. ClickItem
 * asks the list component three ancestors up to select this row and flips the toggle arrow.
 */
using UnityEngine;
using System.Collections.Generic;
using cn.gecko.player.msg;

using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.modules.mission.data;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.player.data;

public class AcceptAboutItem : MonoBehaviour {
	public UILabel missionName;
	public UILabel sceneNameLbl;
	public UILabel NpcNameLbl;
	public UILabel TagetLbl;
	public UILabel ExpLbl;
	public UILabel tongbeiLbl;
	public UILabel underLineLbl;
	/// <summary>
	/// Grid that receives reward cells; InitDorwOutPanel expects a UITable component on it.
	/// </summary>
	public GameObject drowpanel;
	public GameObject otherObj;
	public GameObject itemBg;
	public GameObject tweenBg;
	public GameObject upDownBtn;
	public GameObject missionSelect;
	public GameObject findNpcObj;

	/// <summary>
	/// Target of FindGuidNpc, set by whichever fill method last resolved an NPC; it stays null when
	/// none did.
	/// </summary>
	private Npc npc;
	/// <summary>
	/// Item-cell prefab loaded in SetData(PlayerMissionDto) and cloned once per reward by
	/// InitDorwOutPanel, so it must be loaded before that runs.
	/// </summary>
	private GameObject itemSObj;
	private GameObject labelWithUnderLinePrefab;
	private LabelWithUnderLine labelWithUnderLine;
	/// <summary>
	/// Built up line by line in SetMissionDescription; it starts null, and C# string concatenation
	/// treats null as empty.
	/// </summary>
	private string missionTargetStr;

	void Awake() {		
	}
	/// <summary>
	/// The order matters: the item-cell prefab is loaded before SetMissionDescription, which clones
	/// it for rewards. A missing mission clears only the two reward labels, and a missing prefab
	/// returns before any label is written.
	/// </summary>
	public void SetData(PlayerMissionDto missionDto) {
		if(missionDto.mission == null) {
			ExpLbl.text = string.Empty;
			tongbeiLbl.text = string.Empty;
			return;
		}

		itemSObj = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPacketContent/ItemCellPrefab") as GameObject;
		if(itemSObj == null) {
			GameDebuger.Log("Can't Find ItemCellPrefab", true);
			return;
		}

		SetMissionName(missionDto);
		SetNpcName(missionDto);
		SetMissionDescription(missionDto);
	}


	public void SetData(NpcCycleMission npcCycleMission) {
		CycleMissionType type = DataCache.getDtoByCls<CycleMissionType>(npcCycleMission.cycleMissionTypeId);
		// Shows submitted over total for the cycle type, e.g. 3 submitted of 10 gives "(3/10)"
		// after the type name. The title is left unchanged when the type is absent from DataCache.
		string count = MissionManager.Instance.GetMinssionModel().GetCycleSubmitCount(npcCycleMission.cycleMissionTypeId) + "/" +  MissionManager.Instance.GetMinssionModel().GetCycleTotalCount(npcCycleMission.cycleMissionTypeId);
		if(type != null) {
			missionName.text = "[f8c460]【循环】" + type.name + " (" + count + ")";
		} 

		// SetGuidNpc may substitute another NPC for cycle type 2; with no NPC the rest of the row
		// is not filled.
		npc = SetGuidNpc(npcCycleMission);
		if(npc == null) return;
		
		SceneMap sceneMap = DataCache.getDtoByCls<SceneMap>(npc.sceneId);
		if(sceneMap != null) {
			// The province name is appended in brackets only when the scene has a province map,
			// e.g. "Scene(Province)".
			if(sceneMap.provinceMap == null) {
				sceneNameLbl.text = "[2aff00]" + sceneMap.name;
			} else {
				sceneNameLbl.text = "[2aff00]" + sceneMap.name + "(" + sceneMap.provinceMap.name + ")"; 
			}
		}

		SetNpcNameLabel(npc.name);

		TagetLbl.text= npc.description;
		otherObj.SetActive(false);
		tweenBg.transform.parent.gameObject.SetActive(false);
	}

	/// <summary>
	/// Takes the first grade band, in DataCache order, whose inclusive minGrade..maxGrade contains
	/// the player's grade (e.g. grade 40 matches a 35–45 band) and uses that band's accept-mission
	/// NPC. If no band matches, or the NPC or its scene is missing, the row is left unchanged.
	/// this.npc is assigned only after both lookups succeed, so FindGuidNpc keeps its previous
	/// target otherwise.
	/// </summary>
	public void SetCycleRefresMission() {
		List<CycleRefreshGradeInterval> cycleRefresGradeList = DataCache.getArrayByClsWithoutSort<CycleRefreshGradeInterval>();
		Npc npc = null;
		for(int i = 0; i < cycleRefresGradeList.Count; i++) {
			if(cycleRefresGradeList[i].minGrade <= PlayerModel.Instance.GetPlayer().grade && PlayerModel.Instance.GetPlayer().grade <= cycleRefresGradeList[i].maxGrade) {
				npc = DataCache.getDtoByCls<Npc>(cycleRefresGradeList[i].accpetMissionNpcId);
				
				break;
			}
		}

		if(npc == null) return;

		SceneMap sceneMap = DataCache.getDtoByCls<SceneMap>(npc.sceneId);
		if(sceneMap == null) return;
		
		this.npc = npc;
		missionName.text = "[f8c460]【循环】悬赏任务";
		sceneNameLbl.text = "[2aff00]" + sceneMap.name;
		TagetLbl.text = this.npc.description;

		SetNpcNameLabel(npc.name);
		otherObj.SetActive(false);
		tweenBg.transform.parent.gameObject.SetActive(false);
	}


	/// <summary>
	/// Only cycle type 2 can redirect. While the current scene map is not of sceneType 5, it
	/// returns AppUtils.GetGuildNpcForMission() when that is non-null. Every other case, including
	/// a missing current scene map, returns the cycle-mission NPC itself, which is already an Npc.
	/// </summary>
	private Npc SetGuidNpc(NpcCycleMission _npCycleMission) {
		if(_npCycleMission.cycleMissionTypeId == 2) {
			SceneMap sceneMp = WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap;
			if(sceneMp != null){ 
				if(sceneMp.sceneType == 5) {
					return _npCycleMission;
				}

				Npc guildNpc = AppUtils.GetGuildNpcForMission();
				if(guildNpc != null) { 
					return guildNpc;
				}
				return _npCycleMission;
			}
			
			return _npCycleMission;
		}
		return _npCycleMission;
	}
	

	/// <summary>
	/// Does nothing until a fill method has stored an NPC. It closes the daily-mission content view
	/// before starting path-finding to that NPC.
	/// </summary>
	public void FindGuidNpc() {
		if(npc != null) {
			ProxySingleDailyMissionContent.Close();
			MissionGuidePathFinder.Instance.FindNpc(npc, true);
		}
	}


	/// <summary>
	/// The mission's accept NPC supplies the name, the scene and the FindGuidNpc target. Without
	/// one, the name and scene are cleared and npc is not changed. If the accept NPC's scene is
	/// missing, the method returns early and skips the repeatType 2 overrides below.
	/// </summary>
	private void SetNpcName(PlayerMissionDto missionDto) {
		if(missionDto.mission.acceptNpc != null) {
			npc = missionDto.mission.acceptNpc;
			SetNpcNameLabel(missionDto.mission.acceptNpc.name);
			SceneMap sceneMap = DataCache.getDtoByCls<SceneMap>(missionDto.mission.acceptNpc.sceneId);
			if( sceneMap == null) return;
			sceneNameLbl.text = "[2aff00]" + sceneMap.name;
		}else {
			SetNpcNameLabel(string.Empty);
			sceneNameLbl.text = string.Empty; 
		}
		
		// For repeatType 2, a non-zero mission sceneId replaces the scene text without the colour
		// prefix. Each SubmitCondition_26 with a known NPC overwrites the NPC name, so the last
		// such condition in the array wins.
		if(missionDto.mission.repeatType == 2) {
			if(missionDto.mission.sceneId != 0){
				SceneMap sceneDto = DataCache.getDtoByCls<SceneMap>(missionDto.mission.sceneId);
				sceneNameLbl.text = sceneDto.name;
			}

			for (int j=0,count=missionDto.mission.submitConditions.submitConditionArray.Count; j<count; j++) {
				SubmitCondition_26 submitCondition_26 = missionDto.mission.submitConditions.submitConditionArray[j] as SubmitCondition_26;
				if(submitCondition_26 != null) {
					Npc conditionNpc = DataCache.getDtoByCls<Npc>(submitCondition_26.npcId);
					if(conditionNpc != null) {
						SetNpcNameLabel(conditionNpc.name);
					}
				}
			}
		}
	}

	/// <summary>
	/// The title tint depends on JudgeMissionGradeAndPlayerGrade passing or failing. For type 1 the
	/// trunk limit grade is appended in red while the player is below it, e.g. limit 20 at grade 18
	/// adds "( 20 )级". Types other than 0, 1 and 2 leave the title unchanged.
	/// </summary>
	private void SetMissionName(PlayerMissionDto missionDto) {
		string colorStr = null;
		if(JudgeMissionGradeAndPlayerGrade(missionDto)) {
			colorStr = "[f8c460]";
		} else {
			colorStr = "[453b2d]";
		}

		if(colorStr == null) {
			colorStr = "[f8c460]";
		}

		if(missionDto.mission.type == 1) {
			int trunkLimitGrade = MissionManager.Instance.GetMinssionModel().GetTrunkMissonLimitGrade(missionDto.mission);
			if(PlayerModel.Instance.GetPlayer().grade >= trunkLimitGrade) {
				missionName.text = colorStr + "【主线】" + missionDto.mission.name;
			} else {
				missionName.text = colorStr + "【主线】" + missionDto.mission.name + " [ff4b4b]( " + trunkLimitGrade + " )级";
			}
		} else if(missionDto.mission.type == 2) {
			missionName.text = colorStr + "【支线】" + missionDto.mission.name;
		} else if(missionDto.mission.type == 0) {
			missionName.text = colorStr + "【新手】" + missionDto.mission.name;
		}
	}

	/// <summary>
	/// Only the first AcceptCondition_1 decides: the check passes while the player's grade is at
	/// most minGrade + 5, e.g. minGrade 10 passes up to grade 15 and fails at 16. With no such
	/// condition the result is true.
	/// </summary>
	private bool JudgeMissionGradeAndPlayerGrade(PlayerMissionDto missionDto) {
		for(int i  = 0; i < missionDto.mission.acceptConditions.acceptConditionArray.Count; i++) {
			AcceptCondition_1 acceptCondition = missionDto.mission.acceptConditions.acceptConditionArray[i] as AcceptCondition_1;
			if(acceptCondition == null) continue;

			if(acceptCondition.minGrade + 5 < PlayerModel.Instance.GetPlayer().grade) {
				return false;
			} else if(acceptCondition.minGrade + 5 >= PlayerModel.Instance.GetPlayer().grade) {
				return true;
			}			
		}
		return true;
	}
	/// <summary>
	/// Type 3 shows the mission description as the target and hides the extra section. Otherwise
	/// MissionConditionUtil builds one line per required submit condition. Each is paired with the
	/// completion at the same index, or with an empty SubmitCondition when the completion list is
	/// shorter. Lines are joined by newlines, with none after the last.
	/// </summary>
	private void SetMissionDescription(PlayerMissionDto missionDto) {
		if(missionDto.mission.type == 3) {//线路任务前置不是任务描述， 是完成目标
			TagetLbl.text = missionDto.mission.description;
			otherObj.SetActive(false);
		} else {
			if(missionDto == null || missionDto.mission == null || missionDto.mission.submitConditions == null)
				return;
			List<SubmitCondition> submitConditionArray = missionDto.mission.submitConditions.submitConditionArray;
			for(int i=0,count=submitConditionArray.Count; i<count; i++) {
				if(i < missionDto.completions.submitConditionArray.Count) {
					SubmitCondition completeCondition = missionDto.completions.submitConditionArray[i];
					SubmitCondition needCompelteCondition = missionDto.mission.submitConditions.submitConditionArray[i];
					if(i == missionDto.mission.submitConditions.submitConditionArray.Count-1) {
						missionTargetStr += MissionConditionUtil.GetConditionHtml(completeCondition, needCompelteCondition, missionDto);
					}else {
						missionTargetStr = missionTargetStr + MissionConditionUtil.GetConditionHtml(completeCondition, needCompelteCondition, missionDto) + "\n";
					}
				}else {
					SubmitCondition  emptyCompleteCondition = new SubmitCondition();
					SubmitCondition needCompelteCondition = missionDto.mission.submitConditions.submitConditionArray[i];
					if(i == missionDto.mission.submitConditions.submitConditionArray.Count-1) {
						missionTargetStr += MissionConditionUtil.GetConditionHtml(emptyCompleteCondition, needCompelteCondition, missionDto);
					}else {
						missionTargetStr = missionTargetStr + MissionConditionUtil.GetConditionHtml(emptyCompleteCondition, needCompelteCondition, missionDto) + "\n";
					}
				}
			}
			TagetLbl.text = missionTargetStr;

			// Measures the filled target text's parent; e.g. a block 60 units tall adds 30
			// (extents.y) to both background scales and moves the toggle button and fold-out
			// parent down by 30.
			Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(TagetLbl.transform.parent);
			Transform itemBgTransform = itemBg.transform;
			itemBgTransform.localScale = new Vector3(itemBgTransform.localScale.x, itemBgTransform.localScale.y + bounds.extents.y, itemBgTransform.localScale.z);
			Transform missionSelectTransform = missionSelect.transform;
			missionSelectTransform.localScale = new Vector3(missionSelectTransform.localScale.x, missionSelectTransform.localScale.y + bounds.extents.y, missionSelectTransform.localScale.z);

			upDownBtn.transform.localPosition = new Vector3(upDownBtn.transform.localPosition.x, upDownBtn.transform.localPosition.y - bounds.extents.y, upDownBtn.transform.localPosition.z);
			tweenBg.transform.parent.localPosition = new Vector3(tweenBg.transform.parent.localPosition.x, tweenBg.transform.parent.localPosition.y - bounds.extents.y, tweenBg.transform.localPosition.z);
			Transform tweenBgTransfrom = tweenBg.transform;
			// Measured again after those moves; the fold-out background then grows by the full
			// height (60 in the same example) and the extra section moves down by it.
			Bounds tweenBounds = NGUIMath.CalculateRelativeWidgetBounds(TagetLbl.transform.parent);
			tweenBgTransfrom.localScale = new Vector3(tweenBgTransfrom.localScale.x, tweenBgTransfrom.localScale.y + tweenBounds.size.y, tweenBgTransfrom.localScale.z);
			otherObj.transform.localPosition = new Vector3(otherObj.transform.localPosition.x, otherObj.transform.localPosition.y - tweenBounds.size.y, otherObj.transform.localPosition.z);
            
            InitDorwOutPanel(missionDto);
            // Rewards are added while the fold-out is still active, and only then is it hidden.
            tweenBg.transform.parent.gameObject.SetActive(false);
		}		
	}

	/// <summary>
	/// Gender 0 uses rewardArray, any other value maleRewardArray. Item IDs 2 and 4 only set the
	/// numeric labels, and IDs 1, 3 and 5 add nothing. Every other ID with an item attached becomes
	/// an ItemCell cloned from itemSObj under drowpanel; one without an item raises a red tip and
	/// is skipped.
	/// </summary>
	private void InitDorwOutPanel(PlayerMissionDto playerMissionDto) {
		List<ItemDto> itemDtoList = new List<ItemDto>();
		if(PlayerModel.Instance.GetPlayer().gender == 0) {//女
			itemDtoList = playerMissionDto.mission.submitRewards.rewardArray;
		} else {
			itemDtoList = playerMissionDto.mission.submitRewards.maleRewardArray;
		}
		
		foreach(ItemDto itemDto in itemDtoList){
			if(itemDto.itemId == 1) {
			} else if(itemDto.itemId == 2) {
				tongbeiLbl.text = itemDto.itemCount + "";
			} else if(itemDto.itemId == 3) {
			} else if(itemDto.itemId == 4) {
				ExpLbl.text = itemDto.itemCount + "";
			} else if(itemDto.itemId == 5) {
			} else {
				if(itemDto.item == null) {
					TipManager.AddRedTip("任务奖励配置错误， 没有物品id" + itemDto.itemId);
					continue;
				}
				GameObject gridParent = drowpanel;
				GameObject itemGameObj = NGUITools.AddChild(gridParent, itemSObj);
				PackItemDto packItemDto = new PackItemDto();

				packItemDto.item = itemDto.item as XYItem;
				packItemDto.count = itemDto.itemCount;
				itemGameObj.GetComponent<ItemCell>().setData(packItemDto);
			}
		}
		// Asks the UITable to lay out the cells just added.
		drowpanel.GetComponent<UITable>().repositionNow = true;
		//现在假如先打开item，然后打开mission， 位置排列已自动排好了， 假如先打开mission， 然后打开item， 必须要repositionNow吧， 不然背景在上面
		drowpanel.GetComponent<UITable>().repositionNow = true;
	}
	
	
	/// <summary>
	/// Finds the list component three ancestors up and, if present, makes this row the selected
	/// one. The toggle arrow turns 180 degrees on every click either way.
	/// </summary>
	void ClickItem() {
		PlayerAcceptAboutMissionInfo playerDailyWorkInfo = transform.parent.parent.parent.GetComponent<PlayerAcceptAboutMissionInfo>();
		if (playerDailyWorkInfo != null) { 
			playerDailyWorkInfo.SetOnClickAccepteItem(this);
		}
		
		Transform upDownBtnTransform = upDownBtn.transform;
		upDownBtnTransform.Rotate(0, 0, 180);
	}
	
	public void SetSelect(bool b) {
		missionSelect.SetActive(b);
	}

	/// <summary>
	/// The underline is two underscores per character, e.g. a 3-character name gives 6 underscores.
	/// For a null or empty name the underline text is not updated, so any earlier underline stays.
	/// </summary>
	private void SetNpcNameLabel(string _contentStr) {
		NpcNameLbl.text = "[2aff00]" + _contentStr;
		string testStr = string.Empty;
		if(_contentStr != null && _contentStr.Length > 0) {
			for(int i = 0; i < _contentStr.Length * 2; i++) {
				testStr += "_";
			}
			underLineLbl.text = "[2aff00]" + testStr;
		}
	}
}
