/*
 * Implements a field monster NPC that resolves its display style and scale from config, attaches
 * one of two movement AIs chosen by aiId, and asks the server for a PvE battle when triggered.
 * Triggering is refused while another player holds the monster, while battles are forbidden for
 * variableType 1, or during a boss scene's ready or relive-cooldown state. Sending the request
 * disables this unit and the shared NpcView trigger. onBattleError turns them and the AI back on,
 * and the success path hands the returned GameVideo to BattleManager. GetMonsterAI looks the AI up
 * again by aiId on every call, so it must match the component types AfterInit adds.
 */
using System;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.services;
using UnityEngine;

public class MonsterUnit : TriggerNpcUnit
{
	private bool _isBusy;
	
	public MonsterUnit()
	{
		
	}

	protected override bool NeedTrigger()
	{
		return true;
	}
	
	protected override string GetDefaultNpcStyle()
	{
		return "12";
	}

	/// <summary>
	/// A numeric style is a Pet id resolved to that pet's style: "1005" returns Pet 1005's style. A
	/// non-numeric style is used as is, and an empty one falls back to "12". An unknown pet id logs
	/// an error and yields an empty string.
	/// </summary>
	protected override string GetNpcStyle()
	{
		string npcStyle = GetUnitNpcStyle();
		if (string.IsNullOrEmpty(npcStyle))
		{
			return GetDefaultNpcStyle();
		}
		
		if (AppUtils.IsNumeric(npcStyle))
		{
			Pet pet = DataCache.getDtoByCls<Pet>(int.Parse(npcStyle));
			if (pet != null)
			{
				return pet.style;
			}
			else
			{
				Debug.LogError(string.Format("npcStyle: pet id = {0},is not in Pet", npcStyle));
				return string.Empty;
			}
		}
		
		return npcStyle;
	}

	/// <summary>
	/// Gives the style as a pet id only when it is numeric, otherwise 0.
	/// </summary>
	protected override int GetMonsterPetId()
	{
		string npcStyle = GetUnitNpcStyle();
		if (string.IsNullOrEmpty(npcStyle))
		{
			return 0;
		}
		
		if (AppUtils.IsNumeric(npcStyle))
		{
			return int.Parse(npcStyle);
		}
		
		return 0;
	}

	/// <summary>
	/// Scale is stored in ten-thousandths, so 15000 gives 1.5f; 0 means unset and yields 1.
	/// </summary>
	protected override float GetNpcScale()
	{
		NpcMonster npc = _npc as NpcMonster;
		if (npc.scale == 0)
		{
			return 1f;
		}
		else
		{
			return npc.scale / 10000f;
		}
	}

	/// <summary>
	/// When the unit is disabled or a boss scene blocks the fight, the mission guide path to this
	/// NPC is cleared. After a normal trigger the auto-walk AI is paused so the monster stays in
	/// place.
	/// </summary>
	public override void Trigger ()
	{
		if (!enabled)
		{
			MissionGuidePathFinder.Instance.ClearNpcPath();
			return;
		}
		//BOSS
        if (BossModel.Instance.InBossScene() && BossModel.Instance.IsBossReadyState())
        {
        	TipManager.AddRedTip(I18nMessagesManager.gettext("活动尚未开始，请耐心等待"));
        	MissionGuidePathFinder.Instance.ClearNpcPath();
        	return;
        }

        if (BossModel.Instance.InBossScene() && BossModel.Instance.IsPlayerReliveCdState())
        {
			TipManager.AddRedTip(I18nMessagesManager.gettext("您的生命垂危，请耐心等待复活"));
            MissionGuidePathFinder.Instance.ClearNpcPath();
            return;
        }                                                              

		base.Trigger ();
		SetFindPathEnabled(false);
	}	

	/// <summary>
	/// Brings the AI's enabled flag into line with the unit's after the base call.
	/// </summary>
	public override void SetActiveUnit(bool showNpc)
	{
		base.SetActiveUnit(showNpc);
		MonsterUnitAI ai = GetMonsterAI();
		if (ai != null)
		{
			ai.SetEnabled(enabled);
		}
	}

	/// <summary>
	/// Affects only the auto-walk AI; the aggro AI is left as it is.
	/// </summary>
	public void SetFindPathEnabled(bool enabled)
	{
		MonsterUnitAI ai = GetMonsterAI();
		if (ai != null && ai is MonsterUnitAutoWalkAi)
		{	
			ai.SetEnabled(enabled);
		}
	}

	public void UpdateBusy(bool busy)
	{
		_isBusy = busy;
	}
	
	public override void DoTrigger()
	{		
		base.DoTrigger ();

		// The busy tip appears only while this unit and NpcView still accept triggers; either way
		// nothing more happens.
		if(_isBusy)
        {
            if (enabled && NpcView.EnableTrigger)
            {
            	TipManager.AddRedTip(I18nMessagesManager.gettext("已有大侠在降服该妖灵，暂时围观一下吧"));
          	}                                                                                                         
			return;                                                                                                   
		}                                                                                                     	  
		                                                                                                          
		                                                                                                          
		NpcMonster npc = GetNpc() as NpcMonster;
		if(npc.variableType == 1)					
		{
			if(BattleManager.Instance.IsForbidBattle())
			{
				TipManager.AddRedTip(I18nMessagesManager.gettext("您的妖灵还在畏惧着，请稍后再进行挑战"));	
				return;				
			}
		}

        //BOSS
        if (BossModel.Instance.InBossScene() && BossModel.Instance.IsBossReadyState())
        {
			TipManager.AddRedTip(I18nMessagesManager.gettext("活动尚未开始，请耐心等待"));
			return;			
		}
        if (BossModel.Instance.InBossScene() && BossModel.Instance.IsPlayerReliveCdState())
        {
			TipManager.AddRedTip(I18nMessagesManager.gettext("您的生命垂危，请耐心等待复活"));
			return;
		}

        // Clearing both flags before the request blocks further triggers until onBattleError sets
        // them again.
        enabled = false;
        NpcView.EnableTrigger = false;

		GameDebuger.Log("DoTrigger MonsterUnit", true);
		
		// With a nearly full packet, outside auto hang-up and for non-aggro monsters, the player
		// is asked first. Continuing sends the same battle request. Choosing to clear the packet
		// sets enabled back to true and opens the packet window.
		if (PacketModel.Instance.IsAlmostFull() && !PlayerModel.Instance.IsAutoHangUp() && npc.aiId != NpcDefine.aiIdAggro)
		{
			LayerManager.Instance.getWorldCamera().GetComponent<CameraController>().StopDoingFade();
			WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("您的背包空间快满了，有可能无法获得奖励物品。"), I18nMessagesManager.gettext("继续战斗"), 
            () => 
            {
                ServiceRequestAction.requestServer(PveService.ready(GetNpc().id), I18nMessagesManager.gettext("请求战斗中"),
                    this.onBattleGameVideo, this.onBattleError, null);
            },
            I18nMessagesManager.gettext("清理背包"), 
            () =>
            {
                enabled = true;
                ProxyMainModule.OpenPacket();
            }, 
            WindowManager.WINDOW_LEVEL.NORMAL_LEVEL, false);
		}
		else
		{
            ServiceRequestAction.requestServer(PveService.ready(GetNpc().id), I18nMessagesManager.gettext("请求战斗中"),
                this.onBattleGameVideo, this.onBattleError, null);
		}
	}
	
	/// <summary>
	/// Points PopoTrigger at this unit, the hero and the config. It then adds the AI matching aiId
	/// and hands it this unit, which lets that AI's Update begin.
	/// </summary>
	protected override void AfterInit()
	{
		PopoTrigger pop = AppUtils.GetComponent<PopoTrigger>(_unitGameObject);
		pop.unitGameObjectTrans = _unitGameObject.transform;
		pop.heroPlayerTrans = _heroPlayer.transform;
		pop.npcConfigInfo = _npcConfig;
		pop.enabled = true;
		
		NpcMonster npc = GetNpc() as NpcMonster;
		if (npc.aiId == NpcDefine.aiIdAutoWalk)
		{
			AppUtils.GetComponent<MonsterUnitAutoWalkAi>(_unitGameObject).SetMonsterUnit(this);
		}
		else if (npc.aiId == NpcDefine.aiIdAggro)
		{
			AppUtils.GetComponent<MonsterUnitAotuAttackAI>(_unitGameObject).SetMonsterUnit(this);
		}

        AppUtils.GetComponent<NpcNameAndMissionMark>(_unitGameObject).SetNpcData(GetNpc());
	}

    private void onBattleGameVideo(GeneralResponse response)
    {
        // A successful ready response is expected to be a GameVideo, which is played through
        // BattleManager.
        GameVideo gameVideo = (GameVideo)response;
		BattleManager.Instance.PlayBattle(gameVideo, false, false, string.Empty);
    }

    /// <summary>
    /// Undoes the disabling done in DoTrigger and shows the server's error message.
    /// </summary>
    private void onBattleError(ErrorResponse response)
    {
    	MonsterUnitAI ai = GetMonsterAI();
		if (ai != null)
		{
			ai.SetEnabled(true);
		}
        enabled = true;
        NpcView.EnableTrigger = true;
        TipManager.AddRedTip(response.message);
		GameDebuger.Log(response.message, true);
    }

	/// <summary>
	/// The AI's own Destroy cancels its pending Invoke calls before the component is removed.
	/// </summary>
	public override void Destroy()
	{
		MonsterUnitAI ai = GetMonsterAI();
		if (ai != null)
		{
			ai.Destroy();
			UnityEngine.Object.Destroy(ai);
		}
		UnityEngine.Object.Destroy(AppUtils.GetComponent<PopoTrigger>(_unitGameObject));

		base.Destroy();
	}

	/// <summary>
	/// Returns null when there is no game object or when aiId matches neither AI type.
	/// </summary>
	private MonsterUnitAI GetMonsterAI()
	{
		MonsterUnitAI ai = null;
		if(_unitGameObject == null)
		{
			return ai;
		}	
		NpcMonster npc = GetNpc() as NpcMonster;
		if (npc.aiId == NpcDefine.aiIdAutoWalk)
		{
			ai = _unitGameObject.GetComponent<MonsterUnitAutoWalkAi>();
		}
		else if (npc.aiId == NpcDefine.aiIdAggro)
		{
			ai = _unitGameObject.GetComponent<MonsterUnitAotuAttackAI>();
		}
		return ai;
	}	
}
