/*
 * Builds and maintains the overhead UI for one NPC: a name label or resource bar, a dialogue
 * bubble, and a mission mark whose sprite reflects the player's missions tied to that NPC.
 * SetNpcData must run first; it loads the prefabs, builds the name UI and bubble, then derives the
 * mark from the mission model's current missions or, for cycle-mission and cycle-refresh NPCs,
 * from a placeholder mission. After that, the mission model's add, remove and update callbacks
 * (subscribed in Awake) and player-data refresh callbacks keep npcMissionDict and the mark in
 * step. When an NPC's mission list empties, the mark is usually destroyed and the dialogue bubble
 * shown again. Bubbles are shared with MissionManager through its bubble dictionary keyed by NPC
 * id.
 */
using UnityEngine;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.modules.mission.data;
using System.Collections.Generic;
using com.obrevel.xy.modules.player.dto;


public class NpcNameAndMissionMark : MonoBehaviour
{
	/// <summary>
	/// Created empty by SetNpcData and filled through GetOrCreateAndPutIntoList, so each list holds
	/// at most one entry per missionId, kept in AddToList order. A missing key (null) and an empty
	/// list are treated differently by MissionUpdate.
	/// </summary>
	public Dictionary <int,List<PlayerMissionDto>> npcMissionDict ;
	private Npc npc ;
    private GameObject missionMarkPrefab;
	private GameObject npcNameLbl;
	private GameObject npcNamePanelPrefab;
	private GameObject _heroTopPrefab;
	private GameObject heroTopPrefab;
	private GameObject npcBarPrefab;
	/// <summary>
	/// World-unit lift above the HUD point for NpcGeneral name UI; the panel variant adds a further
	/// 0.5.
	/// </summary>
	public float headToMark = 0.3f;
	/// <summary>
	/// Null whenever no mark is shown; most paths test it to choose between building a new mark and
	/// reusing the existing one.
	/// </summary>
	public GameObject missionMark = null;
	private UISprite missionMarkSprite;
	private Transform heroTopTransfrom ;
	private GameObject npcDialogueBubble;
	/// <summary>
	/// Root of the overhead UI; it is renamed "NpcNameAndMark", which is the child InitMark looks
	/// up to parent the mark.
	/// </summary>
	private GameObject _npcNameAndMark = null ;
	
	/// <summary>
	/// The handlers read npc and npcMissionDict, which are only set by SetNpcData.
	/// </summary>
	void Awake(){
		MissionManager.Instance.GetMinssionModel ().callMissionRemove += RemoveMission ;
		MissionManager.Instance.GetMinssionModel ().callMissionAdd += AddMission ;
		MissionManager.Instance.GetMinssionModel ().callMissionUpdate += MissionUpdate ;
	}
	
	/// <summary>
	/// Removing a handler that was never added is a no-op for C# events, so all three refresh
	/// handlers can be detached whichever were attached.
	/// </summary>
	void OnDestroy() {
		MissionManager.Instance.GetMinssionModel ().callMissionRemove -= RemoveMission ;
		MissionManager.Instance.GetMinssionModel ().callMissionAdd -= AddMission ;
		MissionManager.Instance.GetMinssionModel ().callMissionUpdate -= MissionUpdate ;
		PlayerModel.Instance.OnPlayerDtoInit -= ListenerInitCycleMark;
		PlayerModel.Instance.OnPlayerDtoInit-= ListenDestroyCycleMark;
		PlayerModel.Instance.OnPlayerDtoInit-=ListenerInitCycleRefresMark;
		
	}
	
	/// <summary>
	/// Order matters: prefabs must be loaded before ShowNpcNameAndDialogue and InitMark use them,
	/// and the name UI must exist before any mark, because InitMark returns without a mark when the
	/// "NpcNameAndMark" child is absent. Both cycle steps check missionMark == null, so a mark from
	/// a real mission wins over the placeholder.
	/// </summary>
	public void SetNpcData(Npc _npc) {
		npcMissionDict = new Dictionary<int, List<PlayerMissionDto>>();
        missionMarkPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/NpcUI/MissionMark") as GameObject;
		npcNameLbl = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/NpcUI/NpcNameLabel") as GameObject;
		npcNamePanelPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/NpcUI/NpcNameAndMark") as GameObject;
		_heroTopPrefab =  ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/NpcUI/HeroTopPrefab") as GameObject;
		npcDialogueBubble = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/NpcUI/NpcDialogueBubble") as GameObject;
		npcBarPrefab =  ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/NpcUI/NpcBar") as GameObject;

		npc = _npc;
		ShowNpcNameAndDialogue(_npc) ;
		AboutNpcMissionMark(npc) ;
		ImitateCycleMissionMark(npc);
		ImitateCycleRefreshMissionMark();
	}

	/// <summary>
	/// Only acts for NpcResourceCollect NPCs whose bar has been built.
	/// </summary>
	public void SetResourceBar(int remainResources,int max){
		if(npc is NpcResourceCollect && _npcNameAndMark != null){
			Transform barRoot = _npcNameAndMark.transform ;
			Transform barTransform =barRoot.FindChild("BarView");
			barTransform.FindChild("BarLabel").GetComponent<UILabel>().text = AppUtils.toText("{}/{}",remainResources.ToString(),max.ToString());
			UISprite sprite2 = barTransform.FindChild("BarSprite").GetComponent<UISprite>();
			if (sprite2 != null)
			{
				//totalMpWidth=308
				float totalMpWidth = 308 ;
				// Float arithmetic because totalMpWidth is float: remainResources 50 and max 200
				// give 308 * 50 / 200 = 77. Values over max are clamped to 308 below, and zero
				// hides the sprite.
				float mpWidth = totalMpWidth * remainResources / max;
				if (mpWidth > totalMpWidth)
				{
					mpWidth = totalMpWidth;
				}
				if (mpWidth == 0)
				{
					sprite2.gameObject.SetActive(false);
				}
				else
				{
					sprite2.gameObject.SetActive(true);
					// The bar's length is driven by the x scale; the height stays 22.
					sprite2.transform.localScale= new Vector3(mpWidth, 22, 1);
				}
			}
		}
	}

	//Npc和任务标志的关系
	//相关判断 ： npc的id 与任务的 acceptNpcId 和submitNpcId 所对应
	public void AboutNpcMissionMark(Npc npc_){
		// GetNpcIdByStatus maps status 0 to the accept NPC and any other status to the submit NPC,
		// so only missions whose current stage belongs to this NPC are listed. The first entry
		// after AddToList ordering decides the mark. GetNpcAndChangeMark returns null for statuses
		// outside 0 to 2, and InitMark then does nothing.
		Dictionary<int,PlayerMissionDto> _playerMissionDic = MissionManager.Instance.GetMinssionModel ().GetPlayerMissionDic();
		if(_playerMissionDic != null){
			foreach(KeyValuePair<int, PlayerMissionDto> pair in _playerMissionDic){
				PlayerMissionDto dtoT = pair.Value;
				
				int anchorId = GetNpcIdByStatus(dtoT);
				if(anchorId == -1) {
					continue;
				}
				
				if (anchorId == npc_.id) {
					
					GetOrCreateAndPutIntoList (anchorId, dtoT);
					
				}
			}
			
			List<PlayerMissionDto> missionList = GetMissionListFromNpcMissionDict(npc_.id) ;
			// No mission matched this NPC, so no mark is built and the bubble from
			// ShowNpcNameAndDialogue stays.
			if(missionList == null) return ;
			if(missionList.Count > 0){
				PlayerMissionDto firstDto = missionList[0] ;
				Npc temNpc =  GetNpcAndChangeMark(firstDto);
				InitMark(temNpc,firstDto);
			}
		}
	}
	/// <summary>
	/// For a cycle-mission NPC without a mark there are three outcomes: no mark at all when
	/// JudgeMissionCanotDoCount is true; a wait on player refreshes via ListenerInitCycleMark when
	/// the grade/guide check fails; otherwise a placeholder accept mark, watched by
	/// ListenDestroyCycleMark.
	/// </summary>
	private void ImitateCycleMissionMark(Npc npc_){
		if(npc_ is NpcCycleMission && missionMark == null){

			NpcCycleMission npcCyclMission = npc_ as NpcCycleMission ;
			if(PlayerAcceptAboutMissionInfo.JudgeMissionCanotDoCount(npcCyclMission)){
				return ;
			}
			if(!PlayerAcceptAboutMissionInfo.JudgePlayerGradeAndMissionGuide(npcCyclMission))
			{
				PlayerModel.Instance.OnPlayerDtoInit += ListenerInitCycleMark;
				return ;
			}

			PlayerMissionDto dto = PackageMissionDto();
			InitMark(npcCyclMission,dto);              
			PlayerModel.Instance.OnPlayerDtoInit += ListenDestroyCycleMark;
			
		}
	}

    /// <summary>
    /// Retried on each player refresh until no mark is shown and the grade or guide check passes.
    /// It then unsubscribes, so the mark is built only once.
    /// </summary>
    private void ListenerInitCycleMark(XYPlayerDto xyDto)
	{
		if(npc is NpcCycleMission)
		{
			NpcCycleMission npcCyclMission = npc as NpcCycleMission ;
			if(missionMark == null && PlayerAcceptAboutMissionInfo.JudgePlayerGradeAndMissionGuide(npcCyclMission))
			{
				PlayerMissionDto dto = PackageMissionDto();
				// The subscription swap hands control to ListenDestroyCycleMark. While a mark from
				// a real mission exists, this listener stays subscribed and does nothing.
				InitMark(npc,dto);  
                PlayerModel.Instance.OnPlayerDtoInit -= ListenerInitCycleMark;
                PlayerModel.Instance.OnPlayerDtoInit += ListenDestroyCycleMark;
			}
		}
	}

	/// <summary>
	/// Acts only when a mark is shown and npcMissionDict is empty, meaning the mark is the
	/// placeholder. While the eligibility check still passes, the mark is kept. Otherwise the
	/// listener detaches, the mark is removed and the bubble returns. This path does not re-attach
	/// the init listeners.
	/// </summary>
	private void ListenDestroyCycleMark(XYPlayerDto xyDto)
	{
		if(missionMark!=null)
		{
			if(npcMissionDict.Count == 0 || npcMissionDict == null)
			{
				if(npc is NpcCycleMission)
				{
					NpcCycleMission npcCyclMission = npc as NpcCycleMission ;
					if(PlayerAcceptAboutMissionInfo.JudgePlayerGradeAndMissionGuide(npcCyclMission))
					{
						return ;
					}
					PlayerModel.Instance.OnPlayerDtoInit -= ListenDestroyCycleMark;
					DestroyMissionMrak();	
					Vector3 position = FindTheNpcPositionInTheWorld(npc,gameObject);
					InitNpcDiologueBubble(npc,position,gameObject);
				}
				else if(MissionModel.IsCycleRefreshNpc(npc))
				{
					if(MissionManager.Instance.GetMinssionModel().JudgePlayerCanGetRefreshMission())
					{
						return;
					}
					PlayerModel.Instance.OnPlayerDtoInit -= ListenDestroyCycleMark;
					DestroyMissionMrak();	
					Vector3 position = FindTheNpcPositionInTheWorld(npc,gameObject);
					InitNpcDiologueBubble(npc,position,gameObject);
				}
				
			}
		}
	}

	/// <summary>
	/// For cycle-refresh NPCs, a placeholder mark is shown at once when a refresh mission can be
	/// taken; otherwise ListenerInitCycleRefresMark waits for a player refresh where it can.
	/// </summary>
	private void ImitateCycleRefreshMissionMark()
	{
		if(missionMark != null)
		{
			return ;
		}


		if(!MissionModel.IsCycleRefreshNpc(npc))
		{
			return ;
		}
		if(MissionManager.Instance.GetMinssionModel().JudgePlayerCanGetRefreshMission())
		{
			PlayerMissionDto dto = PackageMissionDto();
			InitMark(npc,dto);              
			PlayerModel.Instance.OnPlayerDtoInit += ListenDestroyCycleMark;
		}
		else
		{
			PlayerModel.Instance.OnPlayerDtoInit += ListenerInitCycleRefresMark ;
		}
	}

	private void ListenerInitCycleRefresMark(XYPlayerDto xyDto)
	{
		if(!MissionModel.IsCycleRefreshNpc(npc))
		{
			return ;
		}
		if(missionMark == null && MissionManager.Instance.GetMinssionModel().JudgePlayerCanGetRefreshMission())
		{
			PlayerMissionDto dto = PackageMissionDto();
			InitMark(npc,dto);  
			// Unlike ListenerInitCycleMark, this does not attach ListenDestroyCycleMark, so a mark
			// made here is not removed by later refreshes.
			PlayerModel.Instance.OnPlayerDtoInit -= ListenerInitCycleRefresMark;
		}
	}
	/// <summary>
	/// Placeholder used only to pick a sprite: status 0 and repeatType 3 lead ChangeMarkType to
	/// "BlueAccept". It is never put into npcMissionDict, which keeps the dictionary empty as
	/// ListenDestroyCycleMark expects.
	/// </summary>
	private PlayerMissionDto PackageMissionDto()
	{
		
		PlayerMissionDto dto =new PlayerMissionDto ();
		dto.status = 0 ;
		Mission mission = new Mission();
		mission.repeatType = 3;
		dto.mission = mission ;
		return dto;
	}
	
	//任务系统接口
	
	void RemoveMission(PlayerMissionDto missionDto){
		
		if (missionDto.mission.submitNpcId == npc.id) {
			
			GameDebuger.Log (I18nMessagesManager.gettext("***************************************从") + npc.name + I18nMessagesManager.gettext(" 身上删除任务： ") + missionDto.mission.name, true);
			if (missionMark != null && npcMissionDict.ContainsKey(npc.id)){
				List<PlayerMissionDto> list = npcMissionDict[npc.id];
				
				if(list.Count > 0){
					for(int i = list.Count - 1 ; i >= 0  ; i --){
						if(list[i].missionId == missionDto.missionId){
							list.Remove(list[i]) ;
						}
					}
					if(list.Count > 0){
						ChoseMissionDtoAndChangeMissionMarkSprite (list,missionDto);  
					}else{
						if(missionMark != null){
							if(missionDto.mission is CycleMission)
							{
								if(npc is NpcCycleMission)
								{
									NpcCycleMission npcCyclMission = npc as NpcCycleMission ;
									if(PlayerAcceptAboutMissionInfo.JudgeMissionCanotDoCount(npcCyclMission))
									{
										DestroyMissionMrak();
									}
									else
									{
										// Resetting status to 0 makes ChangeMissionMark show the
										// accept sprite for the next cycle round.
										missionDto.status = 0;
										ChangeMissionMark (missionDto);
									}
								}
								else if(MissionModel.IsCycleRefreshNpc(npc))
								{
									if(MissionManager.Instance.GetMinssionModel().JudgePlayerCanGetRefreshMission())
									{
										missionDto.status = 0;
										ChangeMissionMark (missionDto);
									}
									else
									{
										DestroyMissionMrak();
									}
									
								}

								// Dropping the key lets npcMissionDict become empty, which
								// ListenDestroyCycleMark relies on to recognise the placeholder.
								npcMissionDict.Remove(npc.id);
								return ;
							}
							DestroyMissionMrak();
							
							Vector3 position = FindTheNpcPositionInTheWorld(npc,gameObject);
							InitNpcDiologueBubble(npc,position,gameObject);
						}
						npcMissionDict.Remove(npc.id);
					}
					
				}
			}
		}
	}
	
	/// <summary>
	/// A status-0 mission belongs to its accept NPC and any other status to its submit NPC. Calls
	/// for other NPCs, or with a null NPC object, are ignored.
	/// </summary>
	void AddMission(PlayerMissionDto dto){
		Npc temNpc = null;
		if(dto.status == 0){
			if(dto.mission.acceptNpcId != npc.id)return ;
			temNpc = dto.mission.acceptNpc;   //from npc accept
		}else{
			if(dto.mission.submitNpcId != npc.id)  return;
			temNpc = dto.mission.submitNpc; //from npc submit
		}
		if(temNpc == null)  return ;
		
		GameDebuger.Log (I18nMessagesManager.gettext("***************************************往") + temNpc.name + I18nMessagesManager.gettext(" 身上添加任务： ") + dto.mission.name, true);
		GetOrCreateAndPutIntoList (temNpc.id, dto);
		
		List<PlayerMissionDto> list = GetMissionListFromNpcMissionDict (temNpc.id) ;
		// The list cannot be empty here, since the entry was just inserted.
		if(list.Count > 1){
			ChoseMissionDtoAndChangeMissionMarkSprite (list, dto);
		}else if(list.Count == 1){
			if(dto.mission is CycleMission){
				
				// ChangeMarkType builds the mark through InitMark when none exists, so this also
				// covers the first cycle mission.
				ChangeMissionMark (list[0]);
				return ;
			}
			InitMark (temNpc, dto);
		}
	}
	
	/// <summary>
	/// Branches on stage (status 0 or later) and on whether one NPC both accepts and submits. Where
	/// that NPC is shared, the entry is simply refreshed. The accept NPC keeps status-0 entries and
	/// drops later ones. The submit NPC drops status-0 entries and keeps later ones. Whenever a
	/// list empties, the mark is replaced by the bubble.
	/// </summary>
	void MissionUpdate(PlayerMissionDto dto){
		if(dto.status == 0){				
			if(dto.mission.acceptNpcId == dto.mission.submitNpcId ){
				if(dto.mission.acceptNpcId != npc.id) return ;
				GetOrCreateAndPutIntoList(npc.id,dto);
				List<PlayerMissionDto> list = GetMissionListFromNpcMissionDict (npc.id);
				if(list == null) return ;
				if(list.Count > 0)
				{
					ChoseMissionDtoAndChangeMissionMarkSprite(list,dto);
				}
			}
			else if(dto.mission.acceptNpcId == npc.id) {   // 1
				GetOrCreateAndPutIntoList(npc.id,dto);
				List<PlayerMissionDto> list = GetMissionListFromNpcMissionDict (npc.id);
				if(list == null) return ;
				if(list.Count > 1){
					ChoseMissionDtoAndChangeMissionMarkSprite (list,dto);
				}else if(list.Count == 1){
					PlayerMissionDto temDto = list[0];
					InitMark(npc,temDto);
					ChangeMissionMark (temDto);
					// The mark takes the bubble's place, so the shared bubble for this NPC is
					// destroyed and unregistered.
					if(MissionManager.Instance.GetNpcDialogueBubbleDic().ContainsKey(npc.id)){
						NGUITools.Destroy(MissionManager.Instance.GetNpcDialogueBubbleDic()[npc.id]);
						MissionManager.Instance.GetNpcDialogueBubbleDic().Remove(npc.id);
					}
				}
				
			}
			else if(dto.mission.submitNpcId == npc.id) {   //4
				
				// The insert also creates the list if it is missing, so the null check below
				// cannot trigger. The loop then removes the entry again, leaving any other
				// missions.
				GetOrCreateAndPutIntoList(npc.id,dto);
				List<PlayerMissionDto> list = GetMissionListFromNpcMissionDict (npc.id);
				if(list == null) return ;
				// Walking backwards keeps the indexes of unvisited entries valid while removing.
				for(int i = list.Count - 1 ; i >= 0  ; i --){
					if(list[i].missionId == dto.missionId){
						list.Remove(list[i]) ;
					}
				}
				if(list.Count > 0){
					ChoseMissionDtoAndChangeMissionMarkSprite (list,dto);  
				}else{
					if(missionMark != null){
						DestroyMissionMrak();
						
						Vector3 position = FindTheNpcPositionInTheWorld(npc,gameObject);
						InitNpcDiologueBubble(npc,position,gameObject);
					}
				}
			}
		}else{				
			if(dto.mission.acceptNpcId == dto.mission.submitNpcId ) {  //5
				if(dto.mission.submitNpcId != npc.id ) return ;
				GameDebuger.Log (I18nMessagesManager.gettext("***************************************从") + npc.name + I18nMessagesManager.gettext(" 身上更新任务： ") + dto.mission.name, true);
				GetOrCreateAndPutIntoList(npc.id,dto);
				List<PlayerMissionDto> list = GetMissionListFromNpcMissionDict (npc.id) ;
				if(list == null) return ;
				if(list.Count > 0){
					ChoseMissionDtoAndChangeMissionMarkSprite(list,dto); 
				}
			}
			else if(dto.mission.acceptNpcId == npc.id) {   //2
				GameDebuger.Log (I18nMessagesManager.gettext("***************************************从") + npc.name + I18nMessagesManager.gettext(" 身上更新任务： ") + dto.mission.name, true);
				GetOrCreateAndPutIntoList(npc.id,dto);
				List<PlayerMissionDto> list = GetMissionListFromNpcMissionDict(npc.id) ;
				if(list == null) return ;
				for(int i = list.Count - 1 ; i >= 0  ; i --){
					if(list[i].missionId == dto.missionId){
						list.Remove(list[i]) ;
					}
				}
				if(list.Count > 0){
					ChoseMissionDtoAndChangeMissionMarkSprite(list,dto);  
				}else{
					if(missionMark != null){
						DestroyMissionMrak();
						
						Vector3 position = FindTheNpcPositionInTheWorld(npc,gameObject);
						InitNpcDiologueBubble(npc,position,gameObject);
					}
				}						
			}
			else if(dto.mission.submitNpcId == npc.id) {   //6
				List<PlayerMissionDto> list = GetMissionListFromNpcMissionDict (npc.id);
				// Null means this NPC has never listed a mission, so the mark is built from this
				// dto before the entry is stored.
				if(list == null){ 
					
					PlayerMissionDto dtoTemp = dto;
					InitMark(npc,dtoTemp);
					ChangeMissionMark (dtoTemp);
					if(MissionManager.Instance.GetNpcDialogueBubbleDic().ContainsKey(npc.id)){
						NGUITools.Destroy(MissionManager.Instance.GetNpcDialogueBubbleDic()[npc.id]);
						MissionManager.Instance.GetNpcDialogueBubbleDic().Remove(npc.id);
					}
					GetOrCreateAndPutIntoList(npc.id,dto);   //update
					return ;
				}
				
				GetOrCreateAndPutIntoList(npc.id,dto);   //update
				List<PlayerMissionDto> listTemp = GetMissionListFromNpcMissionDict (npc.id);
				if(listTemp == null) return ;
				if(listTemp.Count > 0){
					
					ChoseMissionDtoAndChangeMissionMarkSprite(listTemp,dto);
				}else{
					
					PlayerMissionDto dtoT = listTemp[0];
					InitMark(npc,dtoT);  //背上提交任务的标记
					
					ChangeMissionMark (dtoT);
					
					
					if(MissionManager.Instance.GetNpcDialogueBubbleDic().ContainsKey(npc.id)){
						NGUITools.Destroy(MissionManager.Instance.GetNpcDialogueBubbleDic()[npc.id]);
						MissionManager.Instance.GetNpcDialogueBubbleDic().Remove(npc.id);
					}
				}
				
				
			}
		}
	}
	
	/// <summary>
	/// When the current mission has type 3, the head of the list is used if any listed mission has
	/// type 1, and the tail otherwise. For example, [A type 2, B type 2] with a type-3 update shows
	/// B. Any other type always shows the head.
	/// </summary>
	private void ChoseMissionDtoAndChangeMissionMarkSprite(List<PlayerMissionDto> list_ , PlayerMissionDto curMissionDto_ ){
		// 是否含有主线任务 ，有筛选就选主线任务，否则播放列表中结尾的任务标志
		
		if (list_.Count - 1 < 0)
			return ;		
		PlayerMissionDto dto = null;
		if (curMissionDto_.mission.type == 3) {
			if(CheckNpcListHadTrunkMission(list_)){ //有主线任务
				dto = list_[0] ; 
			}else{
				dto = list_[list_.Count - 1] ;
			}
		} else {
			dto = list_[0] ;
		}
		
		ChangeMissionMark(dto);
	}
	
	/// <summary>
	/// Needs the "NpcNameAndMark" child and returns without a mark if it is missing. Any bubble
	/// under it is destroyed and its shared entry, keyed by the field npc's id, removed. The mark
	/// is built once and then reused. ChangeMissionMark sets the sprite at the end.
	/// </summary>
	private void InitMark(Npc _npc, PlayerMissionDto missionDto){
		if(_npc == null)
			return ;
		var obj = base.transform.FindChild("NpcNameAndMark");
		if(obj != null){			
			var bubble = obj.Find("NpcDialogueBubble");
			if(bubble != null){
				NGUITools.Destroy(bubble.gameObject);
				MissionManager.Instance.GetNpcDialogueBubbleDic().Remove(npc.id);
			}
			if(missionMark == null){
				
				missionMark = Utility.AddChild(obj.gameObject, missionMarkPrefab) ;
				// Lifted 31 local units, the same slot InitNpcDiologueBubble gives a bubble under
				// the name UI.
				missionMark.transform.localPosition = new Vector3(missionMark.transform.localPosition.x,missionMark.transform.localPosition.y +31,missionMark.transform.localPosition.z);
			}else{
				missionMark.transform.parent = obj ;
			}
			
			missionMark.transform.localScale = new Vector3(1.5f,1.5f,0);
		}else {
			return ;
		}
		Vector3 worldPosition = FindTheNpcPositionInTheWorld(_npc,gameObject);
		Vector3 point  = LayerManager.Instance.getWorldCamera().WorldToViewportPoint(worldPosition);
		NGUITools.SetLayer(missionMark,LayerMask.NameToLayer("UnitLayer"));
		missionMark.name = "MssionMark";
		
		// Cached so ChangeMarkType can set sprite names without searching the hierarchy each time.
		missionMarkSprite = missionMark.transform.FindChild("missionMark").GetComponent<UISprite>();
		
		ChangeMissionMark (missionDto);
	}
	
	/// <summary>
	/// Status 0, 1 and 2 select the accept, progress and submit sprites; any other status leaves
	/// the sprite unchanged.
	/// </summary>
	private void ChangeMissionMark(PlayerMissionDto dto){
		switch (dto.status) {	
			case 0:
				ChangeMarkType(dto,"YellowAccept","BlueAccept");
				break;
			case 1:
				ChangeMarkType(dto,"YellowProgress","BlueProgress");
				break;
			case 2:
				ChangeMarkType(dto,"YellowSubmit","BlueSubmit");
				break;
		}
	}    
	
	/// <summary>
	/// With no mark, InitMark builds one and calls back into ChangeMissionMark. This ends because
	/// InitMark returns before that call when the npc or the name UI is missing. repeatType 1
	/// selects the yellow name, 2 to 4 the blue one, and any other value keeps the current sprite.
	/// </summary>
	void ChangeMarkType(PlayerMissionDto dto,string yello, string blue){
		if (missionMark == null) {
			InitMark(npc,dto);
			return ;
		}
		
		if(missionMarkSprite == null){
			missionMarkSprite = missionMark.transform.FindChild("missionMark").GetComponent<UISprite>();
			if(missionMarkSprite == null) return ;
		}
		
		if (dto.mission.repeatType == 1) {
			missionMarkSprite.spriteName = yello;
		} else if (dto.mission.repeatType == 2||dto.mission.repeatType == 3||dto.mission.repeatType == 4) {
			missionMarkSprite.spriteName = blue;
		}
		
		// Resizes the widget to the chosen sprite's own dimensions.
		missionMarkSprite.MakePixelPerfect();
	}
	
	
	
	/// <summary>
	/// Status 1 and 2 map to the submit NPC, 0 to the accept NPC, and anything else to null.
	/// </summary>
	private Npc GetNpcAndChangeMark(PlayerMissionDto missDto) {
		Npc _npc = null;
		switch (missDto.status) {
		case 1:
			_npc = missDto.mission.submitNpc;
			break;
		case 0:
			_npc = missDto.mission.acceptNpc;
			break;
		case 2:
			_npc = missDto.mission.submitNpc;
			break;
		}
		return _npc;
	}
	/// <summary>
	/// Any older entry with the same missionId is dropped before inserting, so an update replaces
	/// the entry and re-sorts it instead of duplicating it.
	/// </summary>
	private void GetOrCreateAndPutIntoList(int npcId, PlayerMissionDto dto_) {
		if (!npcMissionDict.ContainsKey (npcId)) {
			npcMissionDict.Add(npcId, null);
		}
		
		List<PlayerMissionDto> list = npcMissionDict[npcId];
		if (list == null) {
			list = new List<PlayerMissionDto>();
			npcMissionDict[npcId] = list ;
		}
		for(int i = list.Count - 1 ; i >= 0  ; i --){
			if(dto_.missionId == list[i].missionId){
				list.RemoveAt(i);
			}
		}
		
		AddToList (list, dto_);
	}
	/// <summary>
	/// Entries with different statuses sort as status 2, then 0, then 1, e.g. adding status 0 to [P
	/// status 1] gives [Q, P]. Within one status, a repeatType-1 item goes before a repeatType-2 or
	/// 3 entry: adding Y (rt 1) to [X (rt 2)] gives [Y, X]. Items that find no slot are appended.
	/// imax is fixed at the start, which holds because every insert returns at once.
	/// </summary>
	private void AddToList(List<PlayerMissionDto> list , PlayerMissionDto item){
        for (int i = 0, imax = list.Count; i < imax; i++) {
			var dto = list[i]; 
			//添加规则是或如果是 accept，添加到(npc_.Count - 1) ，如果是submit  添加到第一个(npc_[0])
			//所有可接类的任务图标都显示(且排在第一位)
			if(dto.status != item.status ){
				switch(dto.status){
					case 1 : 
						if(item.status == 0 || item.status == 2){
							list.Insert(i,item);
							return ;	
						}
						break;
					case 0 :  
						 if(item.status == 2){
							list.Insert(i,item);
							return ;	
						}
						break;
				}
			}else{
				switch(dto.mission.repeatType){
					case 1:
						if(item.mission.repeatType == 1 && i + 1 < imax)
						{
							list.Insert (i+1,item);
							return;
						}
						break;
					case 2:
					case 3:
						if(item.mission.repeatType == 1){
							
							list.Insert (i,item);    //把 不可重复 的任务放到上面
							return ;
						}
						if(item.mission.repeatType == 2
							|| item.mission.repeatType == 3){
							if(i + 1 < imax)
							{
								list.Insert(i+1,item) ;
								return ;	
							}
						}
						break;
				}
			}
		}
		list.Add (item) ;
	}
	
	/// <summary>
	/// Returns -1 when the dto, its mission or the relevant NPC object is null; otherwise it
	/// returns that NPC's id field.
	/// </summary>
	private int GetNpcIdByStatus(PlayerMissionDto curDto) {
		
		if (curDto == null) {
			Debug.LogError ("curDto == null");
			return -1;
		}
		
	
		switch (curDto.status) {
		case 0:
			if(curDto.mission != null && curDto.mission.acceptNpc != null ){			
				return curDto.mission.acceptNpcId ;
			}
            return -1;
		
		default:
			if(curDto.mission != null && curDto.mission.submitNpc != null ){
				return curDto.mission.submitNpcId ;
			}
            return -1;
		}
	}
	
	
	/// <summary>
	/// Returns null for an NPC never listed, which callers treat differently from an empty list.
	/// </summary>
	private List<PlayerMissionDto> GetMissionListFromNpcMissionDict(int npcId_){
		if(npcMissionDict.ContainsKey(npcId_)) {
			return npcMissionDict[npcId_] ;
		}
		return null ;
	}
	
	/// <summary>
	/// Exits before building anything if the anchor position is exactly the origin. NpcGeneral gets
	/// a name panel or a plain label; monsters, cycle and collection NPCs get a label; resource
	/// NPCs get a bar. The result is put on the UnitLayer and registered with MissionManager before
	/// the bubble is added.
	/// </summary>
	private void ShowNpcNameAndDialogue(Npc npc_){
		GameObject parentObj = gameObject;
		Vector3 position = FindTheNpcPositionInTheWorld(npc_,parentObj);
		if(position == new Vector3(0,0,0))
			return ;
		if(npc_ is NpcGeneral){
			List<int> funcIds = (npc_ as NpcGeneral).npcFunctionId;
			// With no function ids, or a failed lookup below, neither name UI nor bubble is
			// created.
			if(funcIds == null)
				return ;
			foreach(var funcId in funcIds){
				var npcFunc = DataCache.getDtoByCls<NpcFunction>(funcId);
				if(npcFunc == null){
					return ;
				}
				if(npcFunc.type == 1){
					_npcNameAndMark = Utility.AddChild(parentObj, npcNamePanelPrefab) ;
					Transform npcTransform = _npcNameAndMark.transform ;
					Transform npcNamePanel = npcTransform.Find("NpcNamePanel");
					npcNamePanel.Find("NpcNameLabel").GetComponent<UILabel>().text = "[fffc9c]" + npc_.name;
					var spriteName = npcNamePanel.Find("SpriteName").GetComponent<UISprite>();
					spriteName.spriteName = "NPC";
					spriteName.MakePixelPerfect();
					// Shrinks the pixel-sized NGUI widgets to world scale.
					npcTransform.localScale = new Vector3(0.015f, 0.015f, 0);
					npcTransform.position = new Vector3(position.x , position.y + headToMark +0.5f, position.z);
					
					UnityEngine.Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(npcTransform);
					
					// extents.x is half the widget width, so this shifts the panel left by half
					// its width to centre it over the anchor.
					npcTransform.transform.Find("NpcNamePanel").localPosition = new Vector3(-bounds.extents.x, 0, 0);
				}else if(npcFunc.type == 3 || npcFunc.type == 2)
				{
					GameDebuger.Log("this is escortNpcMark",true);
				}
				else if(npcFunc.type == 4)
				{
					GameDebuger.Log("this is CopyNpcMark",true);
				}
				
				// Only the first function id is considered; types other than 1 fall through to the
				// plain label below.
				break ;
			}
			
			if (_npcNameAndMark == null)
			{
				_npcNameAndMark = Utility.AddChild(parentObj, npcNameLbl) ;
				Transform temTransform = _npcNameAndMark.transform ;
				temTransform.position = new Vector3(position.x, position.y + headToMark, position.z);
				temTransform.FindChild("NpcNameLabel2").GetComponent<UILabel>().text = "[fffc9c]" + npc_.name;
				temTransform.localScale = new Vector3(0.015f, 0.015f, 0);
			}
		}
		else if(npc_ is NpcMonster || npc_ is NpcCycleMission || npc_ is NpcCollection){
			
			if(_npcNameAndMark == null)
			{
				_npcNameAndMark = Utility.AddChild(parentObj, npcNameLbl) ;
				Transform temTransform = _npcNameAndMark.transform ;
				temTransform.position = new Vector3(position.x, position.y + 0.5f, position.z);
				if(npc_ is NpcMonster){
					
					NpcMonster npcMonster = npc_ as NpcMonster ;
					
					ChangeNpcMonsterNameColor(npcMonster, temTransform) ;
				}
				else
				{
					temTransform.FindChild("NpcNameLabel2").GetComponent<UILabel>().text = "[fffc9c]" + npc_.name;
				}
				temTransform.localScale = new Vector3(0.015f, 0.015f, 0);
			}
		}
		else if(npc_ is NpcResourceCollect){ 
			if (_npcNameAndMark == null) {
				_npcNameAndMark = Utility.AddChild(parentObj,npcBarPrefab) ;
				Transform barRoot = _npcNameAndMark.transform ;
				barRoot.position = new Vector3(position.x,position.y + 0.5f,position.z);
				barRoot.localScale = new Vector3(0.015f, 0.015f, 0);
				Transform barTransform =barRoot.FindChild("BarView");
				barTransform.FindChild("BarLabel").GetComponent<UILabel>().text = I18nMessagesManager.gettext("剩余资源:")+npc_.name;
			}
		}
		
		if (_npcNameAndMark != null) {
			NGUITools.SetLayer(_npcNameAndMark,LayerMask.NameToLayer("UnitLayer"));
			_npcNameAndMark.name = "NpcNameAndMark";
			MissionManager.Instance.SetNpcNameLblList(_npcNameAndMark);
		}
		
		InitNpcDiologueBubble(npc_,position,parentObj);
	}
	
	/// <summary>
	/// aiId 0 to 2 each pick a colour prefix; any other value leaves the prefab's label text.
	/// </summary>
	private void ChangeNpcMonsterNameColor(NpcMonster npcMonster ,Transform npcNameObjTransform){
		UILabel label = npcNameObjTransform.FindChild("NpcNameLabel2").GetComponent<UILabel>() ;
		if(label == null)return ;
		switch(npcMonster.aiId){
		case 0 :
			label.text = "[e9973f]" + npcMonster.name;
			break ;
		case 1 :
			label.text = "[6dcc93]" + npcMonster.name;
			break ;
		case 2 : 
			label.text = "[da3232]" + npcMonster.name;
			break ;
		}
	}
	
	//显示npc头顶上的对话泡泡图标
	private void InitNpcDiologueBubble(Npc npc,Vector3 position,GameObject npcObj){
		if(npc is NpcCollection){
			return ;
		}
		if (MissionManager.Instance.GetNpcMissionMark().ContainsKey(npc.id))
		{
			return ;
		}
		var tempObject = npcObj;
		GameObject tempBubble = null;
		// Unity's bool conversion is false for null and for destroyed objects alike.
		if(_npcNameAndMark){
			tempBubble = Utility.AddChild(_npcNameAndMark, npcDialogueBubble) ;
			tempBubble.transform.localPosition = new Vector3(0,31,0);
		}
		else{
			tempBubble = Utility.AddChild(tempObject, npcDialogueBubble) ;
			tempBubble.transform.localScale = new Vector3(0.02f, 0.02f, 0);
			tempBubble.transform.position = new Vector3(position.x,position.y + 1,position.z);
		}
		
		if(tempBubble == null)
			return ;
		if (npc.type == 2)
		{
			tempBubble.transform.FindChild("type").GetComponent<UISprite>().spriteName = "npcType2";
		}
		else if (npc.type == 1)
		{
			tempBubble.transform.FindChild("type").GetComponent<UISprite>().spriteName = "npcType1";
		}
		tempBubble.name = "NpcDialogueBubble";
		tempBubble.tag = "NpcDialogueBubble";
		if(MissionManager.Instance.GetNpcDialogueBubbleDic().ContainsKey(npc.id)){
			NGUITools.Destroy(MissionManager.Instance.GetNpcDialogueBubbleDic()[npc.id]);
			MissionManager.Instance.GetNpcDialogueBubbleDic().Remove(npc.id);
		}
		MissionManager.Instance.SetNpcDialogueBubbleDic(npc.id,tempBubble);
	}
	
	/// <summary>
	/// Uses the "Mount_HUD" child's position when present; otherwise 2.5 above the object's pivot,
	/// e.g. (1, 0, 3) gives (1, 2.5, 3).
	/// </summary>
	Vector3 FindTheNpcPositionInTheWorld(Npc npc_,GameObject Obj){
		Transform tempTransform = Obj.transform ;
		if(tempTransform == null){
			return new Vector3(0,0,0);
		}
		Transform childTransform = Utility.GetChildTransform(tempTransform, "Mount_HUD");
		Vector3 mark = new Vector3(0, 0, 0);
		if (childTransform == null) {
			Transform t = Obj.transform;
			childTransform = t;
			childTransform.position=  new Vector3(t.position.x, t.position.y, t.position.z);
			mark = new Vector3(childTransform.position.x ,childTransform.position.y + 2.5f ,childTransform.position.z);
		}
		else {
			mark = new Vector3(childTransform.position.x ,childTransform.position.y,childTransform.position.z);
		}
		return mark;
	}
	/// <summary>
	/// Type 1 is the mission type ChoseMissionDtoAndChangeMissionMarkSprite gives priority to.
	/// </summary>
	private bool CheckNpcListHadTrunkMission(List<PlayerMissionDto> list_) {
		foreach(PlayerMissionDto dto  in list_){
			if(dto.mission.type == 1){
				return true ;
			}
		}
		return false ;
	}
	
	
	
	
	/// <summary>
	/// Hides or shows the mark without destroying it, so the reference and sprite stay usable.
	/// </summary>
	public void SetActiveMissionMark(bool b)
	{
		if(missionMark != null)
		{
			missionMark.SetActive(b);
		}
	}
	
	/// <summary>
	/// Clearing the sprite cache too means the next ChangeMarkType call rebuilds both through
	/// InitMark.
	/// </summary>
	public void DestroyMissionMrak () {
		if(missionMark != null){
			NGUITools.Destroy(missionMark) ;
			missionMark = null;
			missionMarkSprite = null;
		}
	}
	
	
	/// <summary>
	/// Destroying the root also removes the mark parented under it. The bubble is removed through
	/// the shared dictionary, since it may hang under the NPC instead.
	/// </summary>
	public void DestroyNpcNameAndMark(){
		
		
		if(_npcNameAndMark != null){
			UnityEngine.Object.Destroy(_npcNameAndMark);
			
			_npcNameAndMark = null ;
			missionMark = null;
		}
		
		if(MissionManager.Instance.GetNpcDialogueBubbleDic().ContainsKey(npc.id)){
			NGUITools.Destroy(MissionManager.Instance.GetNpcDialogueBubbleDic()[npc.id]);
			MissionManager.Instance.GetNpcDialogueBubbleDic().Remove(npc.id);
		}
	}
}
