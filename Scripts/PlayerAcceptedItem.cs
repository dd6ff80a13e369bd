/*
 * Shows one accepted mission as a row in the mission list and handles the row's give-up, track and
 * expand clicks. SetData stores the mission DTO. SetMissionContent then fills the title, the
 * per-condition progress text, the description and the reward cells. It also stretches background
 * sprites and shifts child objects by the measured height of each text block, so the row grows
 * with its content. For the two cycle mission types, SetCycleMissioDescribe writes the description
 * and the reward labels. The owning list assigns taskPanel so that giving up a mission can make
 * the table re-lay out its remaining rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.mission.data;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.copy.data;
using cn.gecko.player.data;
using cn.gecko.player.msg;

public class PlayerAcceptedItem : MonoBehaviour
{
	/// <summary>
	/// Mission type value compared against mission.type; ClickGiveUpMisson refuses to abandon
	/// missions of this type.
	/// </summary>
	public const int MissionType_Trunk = 1;
	public UILabel mainLbl, missionDescriptionLbl, eXPLbl, moneyLabel;
	public GameObject giveUpBtn;
	public UILabel  describeLbl;
	/// <summary>
	/// Set by SetData; the click handlers and the layout code read it, so SetData must run before
	/// any of them.
	/// </summary>
	public	PlayerMissionDto playerMissionDto;
	/// <summary>
	/// Table that holds this row; PlayerMissionTaskInfo assigns it after SetData, and
	/// AfterGiveUpMission asks it to reposition.
	/// </summary>
	public UITable taskPanel;
	public GameObject dropOutTable;
	public GameObject _mark;
	public GameObject tweenBg;
	public GameObject otherObj;
	public GameObject itemBg;
	
	public UILabel assetsLabel;
	public UILabel contributionLabel;
	public GameObject guildRewardGroup;
	
	void Awake ()
	{
		// Loads the reward cell template once per row; SetMissionContent clones it into
		// dropOutTable for each item reward. If loading fails, only a log line is written and
		// itemSObj stays null.
		itemSObj = ResourcePoolManager.Instance.SpawnUIPrefab ("Prefabs/Module/MainView/TabView/TabPacketContent/ItemCellPrefab") as GameObject;
		if (null == itemSObj) {
			GameDebuger.Log ("Can't Find ItemSprite", true);
			return;
		}
	}
	//放弃任务
	void ClickGiveUpMisson ()
	{
		// Type 1 missions are never given up; the player gets a red tip instead, and no request is
		// sent.
		if (playerMissionDto.mission.type == MissionType_Trunk) {
			TipManager.AddRedTip (I18nMessagesManager.gettext("主线任务不能放弃"));
			return;
		}
		//如果是循环任务 减循环数
		if (this.playerMissionDto.mission is CycleMission) {
			// CYCLE_T_Order missions are given up directly. Other cycle missions first show a
			// confirm dialog warning that the cycle count will be cleared, and the request is sent
			// only from its confirm callback.
			if (playerMissionDto.mission.type == (int)MissionType.CYCLE_T_Order ) {
				MissionManager.Instance.GiveMission (playerMissionDto, AfterGiveUpMission);
			} else {
				//浪奔任务
				WindowManager.openConfirmWindowUserDefault (I18nMessagesManager.gettext ("放弃任务将会使循环次数清零，是否确定？"), I18nMessagesManager.gettext ("放弃任务"), delegate {
				   MissionManager.Instance.GiveMission (playerMissionDto, AfterGiveUpMission);
			   });
			}
		} else {
			MissionManager.Instance.GiveMission (playerMissionDto, AfterGiveUpMission);
		}
	}


	/// <summary>
	/// Callback passed to MissionManager.GiveMission; it removes this row and flags the parent
	/// table so the remaining rows are laid out again.
	/// </summary>
	void AfterGiveUpMission ()
	{
		NGUITools.Destroy (gameObject);
		taskPanel.repositionNow = true;
	}


	/// <summary>
	/// Closes the daily mission panel and marks path finding as mission-driven. It then routes
	/// either through FindGuildMissionNpc (cycle type id 2) or through the generic NPC finder, logs
	/// an analytics event and refreshes the mission guide.
	/// </summary>
	void ClickTrackMission ()
	{
		if (playerMissionDto == null) {
			return;
		}
		
		ProxySingleDailyMissionContent.Close ();
		MissionGuidePathFinder.Instance.InMissionMark = true;
		//npc任务，前往完成任务的npc
		if (JudgeIsGuildMission (playerMissionDto)) {
			FindGuildMissionNpc (playerMissionDto);
		}  else if (playerMissionDto != null) {
			MissionGuidePathFinder.Instance.FindMissionDtoNpc (playerMissionDto);
		}
		UmengAnalyticsHelper.onEvent (I18nMessagesManager.gettext ("任务追踪"), I18nMessagesManager.gettext ("点击任务界面的追踪"));
		MissionGuidePathFinder.Instance.UpdateMissioGuide (playerMissionDto);
	}
	//点击小圆按钮旋转180度
	void ClickItem ()
	{
		// Each click flips the mark by 180 degrees, so two clicks bring it back to its starting
		// rotation.
		Transform tempTransform = this._mark.transform;
		tempTransform.Rotate (0, 0, 180);
	}

	/// <summary>
	/// Returns true only for a non-null DTO whose mission is a CycleMission with cycleMissionTypeId
	/// 2.
	/// </summary>
	public static bool JudgeIsGuildMission (PlayerMissionDto _dto)
	{
		if (null != _dto && _dto.mission is CycleMission) {
			CycleMission cycleMission = _dto.mission as CycleMission;
			if (cycleMission.cycleMissionTypeId == 2) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns early when the current scene has no map. With status 2 outside a scene of type 5, it
	/// paths to the NPC whose id comes from static config key 1293 (default 0). In every other
	/// case, including status 2 inside a type 5 scene, it paths with FindPath(_dto).
	/// </summary>
	public static void FindGuildMissionNpc (PlayerMissionDto _dto)
	{
		if (null != _dto) {
			SceneMap scenceMap = WorldManager.Instance.getWorldModel ().GetSceneDto ().sceneMap;
			if (null == scenceMap) {
				return;
			}
			
			if (_dto.status == 2) {
				if (scenceMap.sceneType != 5) {
					//军团副本内不确定寻路至本地图的军团领取任务npc,让服务器传送到军团领任务
					MissionGuidePathFinder.Instance.FindNpcWithId (AppUtils.GetStaticConfigValue (1293, 0));
					return;
				}
				MissionGuidePathFinder.Instance.FindPath (_dto);
			} else {
				MissionGuidePathFinder.Instance.FindPath (_dto);
			}
		}
	}

	GameObject itemSObj;

	/// <summary>
	/// Entry point for the list. The layout steps in SetMissionContent add to the current scales
	/// and positions, so each call grows the row again.
	/// </summary>
	public void SetData (PlayerMissionDto playerMissionDto_)
	{
		
		playerMissionDto = playerMissionDto_;
		SetMissionContent ();
	}
	//--------------------------------------------------------------


	
   
	//设置任务的内容
	void SetMissionContent ()
	{
		
		// Sets the title line by mission type; types not listed here leave mainLbl as it was. The
		// main-line case also disables the give-up button's collider and greys its label.
		switch (playerMissionDto.mission.type) {
		case (int)MissionType.NewbieMission:
			mainLbl.text = I18nMessagesManager.gettext ("[f8c460]【新手】：") + playerMissionDto.mission.name + "[-]";
			break;
		case (int)MissionType.MainMission:
			mainLbl.text = I18nMessagesManager.gettext ("[f8c460]【主线】：") + playerMissionDto.mission.name + "[-]";
			giveUpBtn.GetComponent<BoxCollider> ().enabled = false;
			giveUpBtn.transform.FindChild ("Label").GetComponent<UILabel> ().color = new Color (0.6509804f, 0.6509804f, 0.6509804f);
			break;
		case (int)MissionType.BranchMission:
			mainLbl.text = I18nMessagesManager.gettext ("[f8c460]【支线】：") + playerMissionDto.mission.name + "[-]";
			break;
		case (int)MissionType.CYCLE_T_Longben :
			CycleMission cycleMission = playerMissionDto.mission as CycleMission;
			// Progress is shown as current/total from the mission model, for example 3/20, in
			// parentheses after the name.
			string cycleProgress = MissionManager.Instance.GetMinssionModel ().GetCycleProgress (cycleMission.cycleMissionTypeId) + "/" + MissionManager.Instance.GetMinssionModel ().GetCycleTotalCount (cycleMission.cycleMissionTypeId);
			
			mainLbl.text = I18nMessagesManager.gettext ("[f8c460]【") + cycleMission.cycleMissionType.name + I18nMessagesManager.gettext ("】：") + playerMissionDto.mission.name + "[-] (" + cycleProgress + ")";
			break;
		case (int)MissionType.CYCLE_T_Order:
			string _description = string.Empty;
			CycleMission reward_Mission = playerMissionDto.mission as CycleMission;
			int count = MissionManager.Instance.GetMinssionModel ().GetCycleTotalCount (reward_Mission.cycleMissionTypeId);
			int realProgress = MissionManager.Instance.GetMinssionModel ().GetCycleProgress (reward_Mission.cycleMissionTypeId);
			// Order missions clamp the shown progress to the total: progress 11 with a total of 10
			// displays 10/10.
			if (realProgress <= count) {
				_description = realProgress + "/" + count;
			} else {
				_description = count + "/" + count;
			}
			mainLbl.text = I18nMessagesManager.gettext ("[f8c460]【悬赏】：") + playerMissionDto.mission.name + "[-] (" + _description + ")";
			break;
		}

		// Starts null; C# concatenation treats null as empty, so the first += yields just the
		// first condition's text.
		string _condition = null;
		//任务完成状态
		List<SubmitCondition> submitCondition = playerMissionDto.mission.submitConditions.submitConditionArray;
		// Builds one line per required condition, joined with newlines and with no trailing
		// newline. Where the player's completion list is shorter than the mission's list, a new
		// empty SubmitCondition is passed as the completion for the missing entries.
		for (int i = 0; i < playerMissionDto.mission.submitConditions.submitConditionArray.Count; i++) {
			if (i < playerMissionDto.completions.submitConditionArray.Count) {
				SubmitCondition _cod = playerMissionDto.completions.submitConditionArray [i];
				SubmitCondition _submitCondition = playerMissionDto.mission.submitConditions.submitConditionArray [i];
				if (i == playerMissionDto.mission.submitConditions.submitConditionArray.Count - 1) {
					_condition += MissionConditionUtil.GetConditionHtml (_cod, _submitCondition, playerMissionDto);
				} else {
					_condition += MissionConditionUtil.GetConditionHtml (_cod, _submitCondition, playerMissionDto) + "\n";
				}
			} else {
				SubmitCondition _cod = new SubmitCondition ();
				SubmitCondition _submitCondition = playerMissionDto.mission.submitConditions.submitConditionArray [i];
				if (i == playerMissionDto.mission.submitConditions.submitConditionArray.Count - 1) {
					_condition += MissionConditionUtil.GetConditionHtml (_cod, _submitCondition, playerMissionDto);
				} else {
					_condition += MissionConditionUtil.GetConditionHtml (_cod, _submitCondition, playerMissionDto) + "\n";
				}
			}
			
		}
		
		missionDescriptionLbl.text = _condition;
		// The parent's bounds are measured after the text is set. Half the height (extents.y) is
		// added to the background's y scale and subtracted from the y of the mark and of the
		// description group, which moves them down.
		Bounds missionDesc = NGUIMath.CalculateRelativeWidgetBounds (missionDescriptionLbl.transform.parent);
		itemBg.transform.localScale = new Vector3 (itemBg.transform.localScale.x, itemBg.transform.localScale.y + missionDesc.extents.y, itemBg.transform.localScale.z);
		_mark.transform.localPosition = new Vector3 (_mark.transform.localPosition.x, _mark.transform.localPosition.y - missionDesc.extents.y, _mark.transform.localPosition.z);
		tweenBg.transform.parent.localPosition = new Vector3 (tweenBg.transform.parent.localPosition.x, tweenBg.transform.parent.localPosition.y - missionDesc.extents.y, tweenBg.transform.localPosition.z);
		
		// Cycle missions get their description and reward labels from SetCycleMissioDescribe;
		// other missions show the raw description text.
		if (playerMissionDto.mission.type == (int)MissionType.CYCLE_T_Longben || playerMissionDto.mission.type == (int)MissionType.CYCLE_T_Order) {
			SetCycleMissioDescribe (this, playerMissionDto);
		} else {
	
			describeLbl.text = playerMissionDto.mission.description;
		}

		// Uses the full height (size.y) of the description, unlike the half height above, to grow
		// tweenBg and push otherObj down.
		Bounds describeBounds = NGUIMath.CalculateRelativeWidgetBounds (describeLbl.transform.parent);
		tweenBg.transform.localScale = new Vector3 (tweenBg.transform.localScale.x, tweenBg.transform.localScale.y + describeBounds.size.y, tweenBg.transform.localScale.z);
		otherObj.transform.localPosition = new Vector3 (otherObj.transform.localPosition.x, otherObj.transform.localPosition.y - describeBounds.size.y, otherObj.transform.localPosition.z);
		
		List<ItemDto> itemList = new List<ItemDto> ();
		// Picks the reward list by gender: 0 reads rewardArray, and any other value reads
		// maleRewardArray.
		if (PlayerModel.Instance.GetPlayer ().gender == 0) {
			itemList = playerMissionDto.mission.submitRewards.rewardArray;
		} else {
			itemList = playerMissionDto.mission.submitRewards.maleRewardArray;
		}
		// Item ids 2 and 4 write the money and experience labels, except for CYCLE_T_Longben,
		// whose values SetCycleMissioDescribe has already written. For CYCLE_T_Order these ids
		// overwrite the values it wrote. Ids 1, 3 and 5 add nothing. Any other id becomes an
		// ItemCell in dropOutTable, or a red tip naming the id when its item data is null.
		foreach (ItemDto tempItem in itemList) {
			if (tempItem.itemId == 1) {
			} else if (tempItem.itemId == 2) {
				if (playerMissionDto.mission.type != (int)MissionType.CYCLE_T_Longben) {
					moneyLabel.text = tempItem.itemCount + "";
				}
			} else if (tempItem.itemId == 3) {
				continue;
			} else if (tempItem.itemId == 4) {
				if (playerMissionDto.mission.type != (int)MissionType.CYCLE_T_Longben) {
					eXPLbl.text = tempItem.itemCount + "";
				}
			} else if (tempItem.itemId == 5) {
				continue;
			} else {
				if (null == tempItem.item) {
					TipManager.AddRedTip ( I18nMessagesManager.gettext("任务奖励配置错误， 没有物品id") + tempItem.itemId);
				} else {
					GameObject grid = dropOutTable;
					GameObject SpriteSW = NGUITools.AddChild (grid, itemSObj);
					
					PackItemDto equipPackItemDto = new PackItemDto ();
					equipPackItemDto.item = tempItem.item as XYItem;
					equipPackItemDto.count = tempItem.itemCount;
					SpriteSW.GetComponent<ItemCell> ().setData (equipPackItemDto);
				}
			}
		}
		// Repositions the reward grid after the cells are added, then hides the description
		// group's parent object.
		dropOutTable.GetComponent<UITable> ().repositionNow = true;
		tweenBg.transform.parent.gameObject.SetActive (false);
	}
		
	/// <summary>
	/// Writes the guild reward, silver, experience and description labels on item for a cycle
	/// mission, and dto.mission must be a CycleMission. Each description is the mission text with S
	/// and N replaced by a scene, NPC, item, copy or equipment name, followed by a green note
	/// giving the extra-reward interval and the current cycle progress.
	/// </summary>
	void SetCycleMissioDescribe(PlayerAcceptedItem item , PlayerMissionDto dto)
	{
		CycleMission cycleMission = dto.mission as CycleMission;
		if (cycleMission.cycleMissionTypeId == 2) {
			NGUITools.SetActiveSelf(item.guildRewardGroup, true);
			// Guild assets and contribution are linear in cycle progress: factor1 × progress +
			// factor2. For example, factors 5 and 100 at progress 3 give 115.
			int assert = cycleMission.cycleMissionType.guildAssetsFactor1 *  MissionManager.Instance.GetMinssionModel ().GetCycleProgress (cycleMission.cycleMissionTypeId) + cycleMission.cycleMissionType.guildAssetsFactor2 ;
			
			item.assetsLabel.text = assert.ToString();
			
			int contribution = cycleMission.cycleMissionType.contributionFactor1 *  MissionManager.Instance.GetMinssionModel ().GetCycleProgress (cycleMission.cycleMissionTypeId) + cycleMission.cycleMissionType.contributionFactor2;
			item.contributionLabel.text = contribution.ToString();
		}
		
	
		
		// CM_REWARD missions take experience and silver from BountyMissionsInfoView by the DTO's
		// rewardLevel, and only when the DTO is a PlayerCycleRefreshMissonDto; otherwise both
		// labels keep their earlier text.
		if (dto.mission.type == (int)CmMissionType.CM_REWARD) {
			//悬赏任务客户端计算经验金钱
			if (dto is PlayerCycleRefreshMissonDto) {
				int rewardLevel = (dto as PlayerCycleRefreshMissonDto).rewardLevel;
				item.eXPLbl.text = BountyMissionsInfoView.GetExpInMissionForCycle (rewardLevel).ToString ();
				item.moneyLabel.text = BountyMissionsInfoView.GetSliverInMissionForCycle (rewardLevel).ToString ();
			}
		} else {
			int grade = PlayerModel.Instance.GetPlayer ().grade;
		
			// Integer formula grade² × (progress + factor2) × factor1 / 10000, truncated. For
			// example, grade 10, progress 4, factor2 6 and factor1 500 give 100 × 10 × 500 / 10000
			// = 500.
			item.moneyLabel.text = (grade * grade * (MissionManager.Instance.GetMinssionModel ().GetCycleProgress (cycleMission.cycleMissionTypeId) + cycleMission.cycleMissionType.silverFactor2) * cycleMission.cycleMissionType.silverFactor1 /10000).ToString();
			item.eXPLbl.text = (grade * grade * (MissionManager.Instance.GetMinssionModel ().GetCycleProgress (cycleMission.cycleMissionTypeId) + cycleMission.cycleMissionType.expFactor2) * cycleMission.cycleMissionType.expFactor1 / 10000).ToString () ;
		}

		// Each matching condition overwrites describeLbl, so when several entries match, the last
		// one wins. A null list returns with describeLbl unchanged.
		List<SubmitCondition> temp = dto.completions.submitConditionArray;
		if (null == temp) {
			return;
		}
		for (int i = 0; i < temp.Count; i++) {
			if (temp [i] is SubmitCondition_23)
	  		{
				SubmitCondition_23 con = temp [i] as SubmitCondition_23;
				SceneMap map  = DataCache.getDtoByCls<SceneMap> (con.sceneId);
				string _string = null;
				// A missing scene replaces S with a space; a scene that has a province is shown as
				// name(province).
				if (null == map) {
					_string = dto.mission.description.Replace ("S", " ");
				} else {
					if (null == map.provinceMap) {
						_string = dto.mission.description.Replace ("S", map.name);
					} else {
						_string = dto.mission.description.Replace ("S", map.name + "(" + map.provinceMap.name + ")");
					}
				}
				_string = _string.Replace ("N", con.npcMonster.name);
				_string = _string + I18nMessagesManager.gettext (" [4bff39](每完成") + cycleMission.cycleMissionType.extraRewardCount + I18nMessagesManager.gettext ("次可获得额外奖励，当前第") + MissionManager.Instance.GetMinssionModel ().GetCycleProgress (cycleMission.cycleMissionTypeId) + I18nMessagesManager.gettext ("次)");
				item.describeLbl.text = _string;
			}else if (temp [i] is SubmitCondition_24) {
				SubmitCondition_24 con = temp [i] as SubmitCondition_24;
				SceneMap map  = DataCache.getDtoByCls<SceneMap > (con.sceneId);
				string _string = null;
				if (null == map) {
					_string = dto.mission.description.Replace ("S", " ");
				} else {
					if (null == map.provinceMap) {
						_string = dto.mission.description.Replace ("S", map.name);
					} else {
						_string = dto.mission.description.Replace ("S", map.name + "(" + map.provinceMap.name + ")");
					}
				}

				
				// Names the item held in the NPC collection's parameter; N stays in the text when
				// that item is null.
				GeneralItem item_ = (con.npcCollection.logicParam as NpcCollectionParam_1).item;
				if (null != item_) {
					_string = _string.Replace ("N", item_.name);
				}
				_string = _string + I18nMessagesManager.gettext (" [4bff39](每完成") + cycleMission.cycleMissionType.extraRewardCount + I18nMessagesManager.gettext ("次可获得额外奖励，当前第") + MissionManager.Instance.GetMinssionModel ().GetCycleProgress (cycleMission.cycleMissionTypeId) + I18nMessagesManager.gettext ("次)");
				item.describeLbl.text = _string;
			}else if (temp [i] is SubmitCondition_25) {
				SubmitCondition_25 con = temp [i] as SubmitCondition_25;
				string _string =  string.Empty;
				// Type 25 shows only the extra-reward note, without the mission description.
				_string = _string + I18nMessagesManager.gettext (" [4bff39](每完成") + cycleMission.cycleMissionType.extraRewardCount + I18nMessagesManager.gettext ("次可获得额外奖励，当前第") + MissionManager.Instance.GetMinssionModel ().GetCycleProgress (cycleMission.cycleMissionTypeId) + I18nMessagesManager.gettext ("次)");
				item.describeLbl.text = _string;
			}else if (temp [i] is SubmitCondition_26) {

				string _string = string.Empty;
				SubmitCondition_26 con = temp [i] as SubmitCondition_26;
				SceneMap map  = DataCache.getDtoByCls<SceneMap> (con.sceneId);

				if (null == map) {
					// Here a missing scene removes S entirely instead of replacing it with a
					// space.
					_string = dto.mission.description.Replace ("S", string.Empty);
				} else {
					if (null == map.provinceMap) {
						_string = dto.mission.description.Replace ("S", map.name);
					} else {
						_string = dto.mission.description.Replace ("S", map.name + "(" + map.provinceMap.name + ")");
					}
				}

				
				Npc npc_ = DataCache.getDtoByCls<Npc> (con.npcId);
				if (null != npc_) {
					_string = _string.Replace ("N", npc_.name);
				}

				_string = _string + I18nMessagesManager.gettext (" [4bff39](每完成") + cycleMission.cycleMissionType.extraRewardCount + I18nMessagesManager.gettext ("次可获得额外奖励，当前第") + MissionManager.Instance.GetMinssionModel ().GetCycleProgress (cycleMission.cycleMissionTypeId) + I18nMessagesManager.gettext ("次)");
				item.describeLbl.text = _string;
			} else if (temp[i] is SubmitCondition_35) {
				string _string = string.Empty;
				SubmitCondition_35 con = temp [i] as SubmitCondition_35;
				Copy copy = DataCache.getDtoByCls<Copy> (con.copyId);

				// When the copy lookup fails, _string stays empty and only the note is shown; the
				// equipment cases below behave the same way.
				if (null != copy) {
					_string = dto.mission.description.Replace ("S", copy.name);
				} 
				
				item.describeLbl.text = _string + I18nMessagesManager.gettext (" [4bff39](每完成") + cycleMission.cycleMissionType.extraRewardCount + I18nMessagesManager.gettext ("次可获得额外奖励，当前第") + MissionManager.Instance.GetMinssionModel ().GetCycleProgress (cycleMission.cycleMissionTypeId) + I18nMessagesManager.gettext ("次)");            
							
			} else if (temp[i] is SubmitCondition_36) {
				SubmitCondition_36 con = temp [i] as SubmitCondition_36;
				// Types 36, 39, 40 and 41 show the unmodified description followed by the note.
				item.describeLbl.text = dto.mission.description + I18nMessagesManager.gettext (" [4bff39](每完成") + cycleMission.cycleMissionType.extraRewardCount + I18nMessagesManager.gettext ("次可获得额外奖励，当前第") + MissionManager.Instance.GetMinssionModel ().GetCycleProgress (cycleMission.cycleMissionTypeId) + I18nMessagesManager.gettext ("次)");
			} else if (temp[i] is SubmitCondition_37) {
				string _string = string.Empty;
				SubmitCondition_37 con = temp [i] as SubmitCondition_37;

				if (null != con.equipment) {
					_string = dto.mission.description.Replace ("N", con.equipment.name);
				} 

				item.describeLbl.text = _string + I18nMessagesManager.gettext (" [4bff39](每完成") + cycleMission.cycleMissionType.extraRewardCount + I18nMessagesManager.gettext ("次可获得额外奖励，当前第") + MissionManager.Instance.GetMinssionModel ().GetCycleProgress (cycleMission.cycleMissionTypeId) + I18nMessagesManager.gettext ("次)");
			} else if (temp[i] is SubmitCondition_38) {
				string _string = string.Empty;
				SubmitCondition_38 con = temp [i] as SubmitCondition_38;
				if (null != con.equipment) {
					_string = dto.mission.description.Replace ("N", con.equipment.name);
				} 
								
				item.describeLbl.text = _string + I18nMessagesManager.gettext (" [4bff39](每完成") + cycleMission.cycleMissionType.extraRewardCount + I18nMessagesManager.gettext ("次可获得额外奖励，当前第") + MissionManager.Instance.GetMinssionModel ().GetCycleProgress (cycleMission.cycleMissionTypeId) + I18nMessagesManager.gettext ("次)");
			} else if (temp[i] is SubmitCondition_39) {
				SubmitCondition_39 con = temp [i] as SubmitCondition_39;
						
				item.describeLbl.text = dto.mission.description + I18nMessagesManager.gettext (" [4bff39](每完成") + cycleMission.cycleMissionType.extraRewardCount + I18nMessagesManager.gettext ("次可获得额外奖励，当前第") + MissionManager.Instance.GetMinssionModel ().GetCycleProgress (cycleMission.cycleMissionTypeId) + I18nMessagesManager.gettext ("次)");
			} else if (temp[i] is SubmitCondition_40) {
			
				SubmitCondition_40 con = temp [i] as SubmitCondition_40;
				
				item.describeLbl.text = dto.mission.description + I18nMessagesManager.gettext (" [4bff39](每完成") + cycleMission.cycleMissionType.extraRewardCount + I18nMessagesManager.gettext ("次可获得额外奖励，当前第") + MissionManager.Instance.GetMinssionModel ().GetCycleProgress (cycleMission.cycleMissionTypeId) + I18nMessagesManager.gettext ("次)");
			} else if (temp[i] is SubmitCondition_41) {
				
				SubmitCondition_41 con = temp [i] as SubmitCondition_41;
				
				item.describeLbl.text = dto.mission.description + I18nMessagesManager.gettext (" [4bff39](每完成") + cycleMission.cycleMissionType.extraRewardCount + I18nMessagesManager.gettext ("次可获得额外奖励，当前第") + MissionManager.Instance.GetMinssionModel ().GetCycleProgress (cycleMission.cycleMissionTypeId) + I18nMessagesManager.gettext ("次)");
			}
		}
	}
}
