/*
 * Runs the tower challenge panel for one floor. SetUp looks the floor up in DataCache and fills
 * the floor labels, monster faces and names, the drop list and an icon effect;
 * SetDataAndCheckAutoGameState also resumes a sweep that is already running. Button clicks send
 * manual, sweep, stop and gold-finish requests, and the two main buttons switch their
 * UIButtonMessage targets between the idle and sweeping states. Handlers that Start subscribes to
 * TowerModel events, and that OnDestroy removes, redraw the floor or stop the sweep. Two
 * CoolDownManager entries keyed by string constants drive the sweep countdown and the gold-request
 * timer, and every path reads and changes the shared towerDto.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.tower.dto;
using com.obrevel.xy.modules.tower.data;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.player.data;
using cn.gecko.player.data;
using cn.gecko.broadcast;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.player.dto;

public class TowerChallengeViewContent : MonoBehaviour
{
	#region 属性

	// 总需要的时间
	private long allRequestConsumTime = 10 * 60 * 1000;
	/// <summary>
	/// 简单副本类型 容器类型
	/// </summary>
	private const int easyType = 0;
	/// <summary>
	/// 困难副本的类型
	/// </summary>
	private const int hardType = 1;
	/// <summary>
	/// 显示的层数
	/// </summary>
	public UILabel leftTowerCountLbl;

    /// <summary>
    /// 显示的下一层数
    /// </summary>
    public UILabel leftNextCountLbl;

	/// <summary>
	/// 右边当前层数的文字
	/// </summary>
	public UILabel rightTowerCountLbl;
	
	/// <summary>
	/// NPC怪物名称
	/// </summary>
	public UILabel npcMonsterLbl;
	/// <summary>
	/// 倒数提示
	/// </summary>
	public UILabel reciprocalLbl;
	/// <summary>
	/// 一键扫荡按钮
	/// </summary>
	public GameObject automaticBtn;
	/// <summary>
	/// 手动战斗按钮
	/// </summary>
	public GameObject challengeBtn;
	/// <summary>
	/// 当前妖灵图标
	/// </summary>
	public UITexture currentPetFace;
	/// <summary>
	/// 下一层妖灵图标
	/// </summary>
	public UITexture nextPetFace;

	/// <summary>
	/// 掉落列表
	/// </summary>
	public GameObject dropOutTable;
	/// <summary>
	/// scrollbar
	/// </summary>
	public UIScrollBar scrollBar;

	/// <summary>
	/// 特效层
	/// </summary>
	public GameObject effectParentPanel;
	/// <summary>
	/// 在扫荡的时候显示剩余 的 消耗体力
	/// </summary>
	public UILabel remainTowerCountWhenMopUpLbl;

	/// <summary>
	/// 发送结果的提示面板
	/// </summary>
	public GameObject requestPanelPrefab;

	/// <summary>
	/// 发送结果显示的label
	/// </summary>
	public UILabel requestLbl;

	/// <summary>
	/// CoolDownManager key for the sweep countdown, shared by ResetOrSetupCoolDown,
	/// AutoGameSuccess, SetStop, GoldExecSuccess and OnDestroy.
	/// </summary>
	private const string autoGameRemainms = "autoGameRemainms";
	
	/// <summary>
	/// CoolDownManager key for the countdown shown on the gold-finish request panel.
	/// </summary>
	private const string requestPanelStr = "requestPanelStr";
	
	/// <summary>
	/// Stopped and removed in SetUp when the floor is missing, and in ClickCloseBtn.
	/// </summary>
	private MonoTimer monoTimer;
	/// <summary>
	/// 进入扫荡的那个倒计时的计时器
	/// </summary>
	private MonoTimer _monoTimer;
    /// <summary>
    /// Button label 
    /// </summary>
    private UILabel autoBtnLbl;
	
	/// <summary>
	/// 延维塔推送过来的数据
	/// </summary>
	private TowerDto towerDto;
	/// <summary>
	/// 扫荡的哪一层的剩余时间。
	/// </summary>
	private int remainTime;

	/// <summary>
	/// 掉落预设物体
	/// </summary>
	private GameObject dorpOutItemPrefab;

	#endregion
	/// <summary>
	/// -1 means no current face icon is loaded, so OnDestroy skips the unload.
	/// </summary>
	private int petId = -1;

	/// <summary>
	/// Reset to -1 when no next floor exists, so OnDestroy won't unload a stale icon.
	/// </summary>
	private int nextPetId = -1;
	/// <summary>
	/// 特效地址
	/// </summary>
	private string effectAddress = "ArtResources/Prefabs/Effect/Common/Eff_game/eff_UI_IconEffects_006";

	/// <summary>
	/// 特效物体
	/// </summary>
	private GameObject effectObj;

	/// <summary>
	/// False while an autoGame request is in flight, so the confirm window can't be opened twice;
	/// both response handlers set it back to true.
	/// </summary>
	private bool canClickAutoGame = true;

	/// <summary>
	/// Shown only when the current floor number is a multiple of 5 (see SetRewardSpriteActive).
	/// </summary>
	public GameObject _curRewardSprite;

	public GameObject _nextRewardSprte;
	
	#region 生命周期

	/// <summary>
	/// 初始化 UI组件节点
	/// </summary>
	void Awake()
	{
		autoBtnLbl = automaticBtn.transform.FindChild("Label").GetComponent<UILabel>();
        // Loaded once. UpdateDorwOut clones it under dropOutTable, so Awake has to run before any
        // SetUp call.
        dorpOutItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/BattleReport/TrophyItemCellPrefab") as GameObject;
	}

	void LoadEffectFinish(object inst)
	{
		// Stored before the checks below, so an instance with no parent panel is still despawned
		// by the next SetUp or by OnDestroy.
		effectObj = inst as GameObject;
		if(effectObj == null)
		{
			return;
		}
		if(effectParentPanel == null)
		{
			return;
		}

		effectObj.transform.parent = effectParentPanel.transform;
		effectObj.transform.localPosition = Vector3.zero;
		effectObj.transform.localScale = new Vector3(22.0f, 50.0f, 1.0f);
	}

	void Start()
	{
		// Each of these four handlers is removed again in OnDestroy.
		TowerModel.Instance.CallUpdateTowerCount += UpdateTowerCount;
		
		TowerModel.Instance.UpdateTowerLevel += UpdateTowerLevel;

		TowerModel.Instance.callBackStopAuto += CallBackStopAuto;

		TowerModel.Instance._callBackUpdateTowerState += UpdateTowerGoldState;
	}

	private void UpdateTowerGoldState(bool b, int curTowerId)
	{
		// Only a false flag acts: it redraws curTowerId, hides the gold request panel and its
		// countdown, and puts the buttons and the sweep countdown back into the sweeping state.
		if(!b)
		{
			ResetTower(curTowerId);
			//规定时间到来之后 默认关闭界面
			requestPanelPrefab.SetActive(false);
			if(CoolDownManager.Instance.IsCoolDownExist(requestPanelStr))
			{
				CoolDownManager.Instance.CancelCoolDown(requestPanelStr);
			}
			BeginOneKeyMopUp();

			ResetOrSetupCoolDown();
		}
	}

	void UpdateTowerCount(TowerNotify notify)
	{
		// Assumes SetUp has already assigned towerDto.
		this.towerDto.remainCount = notify.remainCount;
	}
	void UpdateTowerLevel(int newLevel_)
	{
		ResetTower(newLevel_);
		ResetOrSetupCoolDown();
	}

	/// <summary>
	/// Reuses the existing countdown entry by resetting its time, so a duplicate entry isn't
	/// created. Otherwise it creates one that ticks UpdateRemainTime.
	/// </summary>
	private void ResetOrSetupCoolDown()
	{
		if(CoolDownManager.Instance.IsCoolDownExist(autoGameRemainms))
		{
			CoolDownManager.Instance.ResetCoolDownTime(autoGameRemainms,GetAutoGameRemainmsByXYStatic());
		}
		else
		{
			CoolDownManager.Instance.SetupCoolDown(autoGameRemainms,GetAutoGameRemainmsByXYStatic(),UpdateRemainTime,WhenReminTimeFinish);
		}
	}

	void CallBackStopAuto(int curLevel)
	{
		// A stop pushed from the model: redraw the floor, request the sweep data, mark the state
		// idle (0), restore the idle buttons and hide the gold request panel.
		ResetTower(curLevel);
		ProxyTowerModule.ServiveUpMopUpData();
		towerDto.towerState = 0;
		SetStop();

		requestPanelPrefab.SetActive(false);

		if(CoolDownManager.Instance.IsCoolDownExist(requestPanelStr))
		{
			CoolDownManager.Instance.CancelCoolDown(requestPanelStr);
		}
	}

	void ResetTower(int towerId_)
	{

		// Unknown floor ids and a missing towerDto are ignored silently. Otherwise the shared dto
		// is moved to the new floor and fully redrawn.
		if(towerDto != null)
		{
			Tower tower = DataCache.getDtoByCls<Tower>(towerId_);
			if(tower != null)
			{
				towerDto.towerId = towerId_;

				towerDto.tower = tower;

				SetUp(towerDto,towerId_);
			}
		}

	}
	/// <summary>
	/// 设置数据
	/// </summary>
	/// <param name="_towerDto">延维塔数据.</param>
	/// <param name="_towerId">1-1.</param>
	public void SetDataAndCheckAutoGameState(TowerDto _towerDto,int _towerId)
	{
		// SetUp assigns towerDto to _towerDto, so the later else-if that reads towerDto checks the
		// same object.
		SetUp(_towerDto,_towerId);
		if(_towerDto.towerState == 1)
		{
			// State 1 means a sweep is running. Server seconds become milliseconds here, e.g. 45
			// becomes 45000.
			CoolDownManager.Instance.SetupCoolDown(autoGameRemainms,_towerDto.autoGameRemainms * 1000, UpdateRemainTime, WhenReminTimeFinish);
			BeginOneKeyMopUp();

		}
		else if(towerDto.towerState == 2)//扫荡结束
		{
			ProxyTowerModule.ServiveUpMopUpData();
		}

		// Blank unless the state is 1 (sweeping).
		ResetRemainTowerCount();
	}



	public void SetUp(TowerDto _towerDto,int _towerId)
	{
		// The previous floor's drop cells and scroll position are cleared first, because
		// SetTowerPetName appends new cells below.
		if(dropOutTable != null)
		{
			foreach(Transform o in dropOutTable.transform)
			{
				GameObject.Destroy(o.gameObject);
			}
		}

		if(scrollBar != null)
		{
			scrollBar.scrollValue = 0;

		}

		towerDto = _towerDto;

		int currHistoryTowerId = 0;

		// Difficulty 1 reads historyTop[0] and difficulty 2 reads historyTop[1]; any other value
		// gives -1, which leaves the sweep button as it was.
		if(towerDto.difficultyType == 1)
		{
			currHistoryTowerId = towerDto.historyTop[0];
		}
		else if(towerDto.difficultyType == 2)
		{
			currHistoryTowerId = towerDto.historyTop[1];

		}
		else{

			currHistoryTowerId = -1;
		}

		if(currHistoryTowerId != -1)
		{
			// Sweeping is offered only up to the best floor reached. With a best of 12, floor 10
			// shows the button and floor 13 hides it.
			if(currHistoryTowerId >= towerDto.towerId)
			{
				automaticBtn.SetActive(true);
				
			}
			else{
				
				automaticBtn.SetActive(false);
				
			}
		}

		Tower tower = null;
		
		// Looked up by _towerId, while ShowPetFace and SetTowerPetName read towerDto.towerId and
		// towerDto.tower.
		tower = DataCache.getDtoByCls<Tower>(_towerId);

		//当数据为空时 直接返回
		if(tower == null)
        {
            // No such floor: both timers are stopped, a tip is shown and ReturnEntryView resets
            // the dto to floor 1 and closes this view.
            if (monoTimer != null)
            {
                monoTimer.Stop();
                TimerManager.RemoveTimer(monoTimer);
            }
            if (ProxyTowerModule.monoTimer != null)
            {
                ProxyTowerModule.monoTimer.Stop();
                TimerManager.RemoveTimer(ProxyTowerModule.monoTimer);
                ProxyTowerModule.monoTimer = null;
            }

            TipManager.AddRedTip(I18nMessagesManager.gettext("您已经通关过一次最顶层，请重新选择！"));


			this.ReturnEntryView();

			return;
		}
		
		leftTowerCountLbl.text = I18nMessagesManager.gettext("第") + " " + _towerId + " " + I18nMessagesManager.gettext("层");

        // ShowPetFace overwrites this when floor _towerId + 1 doesn't exist.
        leftNextCountLbl.text = I18nMessagesManager.gettext("第") + " " + (_towerId + 1) + " " + I18nMessagesManager.gettext("层");

		rightTowerCountLbl.text = I18nMessagesManager.gettext("第") + _towerId + I18nMessagesManager.gettext("层");

		ShowPetFace();

		// Runs after ShowPetFace, so it overwrites any name that method set, and it also fills the
		// drop table.
		SetTowerPetName();

		// Spawned on every SetUp; the previously spawned object is despawned first.
		if(effectObj != null)
		{
			ResourcePoolManager.Instance.Despawn(effectObj, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
			effectObj = null;
		}
		// The new instance arrives through LoadEffectFinish, which parents it.
		ResourcePoolManager.Instance.Spawn(effectAddress, LoadEffectFinish, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
	}

	private void ShowPetFace()
	{
		if(towerDto == null)
		{
			return;
		}

		// A null next floor means this is the top floor: the next-floor label is replaced and
		// moved to y = 90, and the next face and its reward marker are hidden.
		Tower nextTower = DataCache.getDtoByCls<Tower>(towerDto.towerId + 1);

		if(nextTower == null)
		{
            
            this.leftNextCountLbl.text = I18nMessagesManager.gettext("更多层数开放,敬请期待");

            Transform tran = this.leftNextCountLbl.transform;

            tran.localPosition = new Vector3(tran.localPosition.x, 90f, tran.localPosition.z);

            this.nextPetFace.gameObject.SetActive(false);

			this._nextRewardSprte.SetActive(false);

            nextPetId = -1;

			// On the top floor the current face always comes from npcMonsterId[0]; the name below
			// uses index 0 for difficulty 1 and index 1 otherwise.
			PetFaceIcon1Loader.Instance.LoadToUITexture(currentPetFace, int.Parse( DataCache.getDtoByCls<Npc>(towerDto.tower.npcMonsterId[0]).style));

			SetRewardSpriteActive(towerDto.towerId,_curRewardSprite);

			if(towerDto.difficultyType == 1)
			{
				npcMonsterLbl.text = DataCache.getDtoByCls<Npc>(towerDto.tower.npcMonsterId[0]).name;
			}
			else
			{
				npcMonsterLbl.text = DataCache.getDtoByCls<Npc>(towerDto.tower.npcMonsterId[1]).name;
			}

			return;
		}


		// Difficulty 1 uses monster slot 0 and every other value uses slot 1. The Npc style string
		// is parsed as the icon id, and int.Parse throws if it isn't numeric.
		if(towerDto.difficultyType == 1)
		{
			petId = int.Parse( DataCache.getDtoByCls<Npc>(towerDto.tower.npcMonsterId[0]).style);

			nextPetId = int.Parse( DataCache.getDtoByCls<Npc>(nextTower.npcMonsterId[0]).style);
		
		}
		else
		{
			petId = int.Parse( DataCache.getDtoByCls<Npc>(towerDto.tower.npcMonsterId[1]).style);

			nextPetId = int.Parse( DataCache.getDtoByCls<Npc>(nextTower.npcMonsterId[1]).style);
		}

		PetFaceIcon1Loader.Instance.LoadToUITexture(currentPetFace,petId);

		SetRewardSpriteActive(towerDto.towerId,_curRewardSprite);

		PetFaceIcon1Loader.Instance.LoadToUITexture(nextPetFace,nextPetId);

		SetRewardSpriteActive(nextTower.id,_nextRewardSprte);
	}

	/// <summary>
	/// 设置延维塔的妖灵名称
	/// </summary>
	private void SetTowerPetName()
    {
		// Difficulty values other than 1 or 2 leave npcMonster null, so the label becomes empty
		// and no drops are added.
		string str = string.Empty;

		if(towerDto != null)
		{
			NpcMonster npcMonster = null;

			if(towerDto.difficultyType == 1)
			{
				npcMonster = DataCache.getDtoByCls<Npc>(towerDto.tower.npcMonsterId[0]) as NpcMonster;
			}
			else if(towerDto.difficultyType == 2)
			{
				npcMonster = DataCache.getDtoByCls<Npc>(towerDto.tower.npcMonsterId[1]) as NpcMonster;
			}

			if(npcMonster != null && npcMonster is NpcMonster && TowerModel.Instance._towerMonsterDic != null && TowerModel.Instance._towerMonsterDic.ContainsKey(npcMonster.tollgateId))
			{
				// The tollgate's monster list comes from TowerModel. Each monster adds a
				// colour-tagged name, so two monsters give "[c1]A[-] [c2]B[-] ", and each one adds
				// its drops.
				List<int> monsterIds = TowerModel.Instance._towerMonsterDic[npcMonster.tollgateId];

				foreach(int mId  in monsterIds)
				{
					Monster monster = DataCache.getDtoByCls<Monster>(mId);
					if(monster != null)
					{
						str = str + "[" + AppUtils.GetColorByPetPopulation(monster.pet) + "]" + monster.name + "[-] ";
						
						UpdateDorwOut(monster);
					}
				}
			}
		}

		npcMonsterLbl.text = str;
	}
	/// <summary>
	/// 更新掉落列表
	/// </summary>
	/// <param name="_monster">Monster.</param>
	private void UpdateDorwOut(Monster _monster)
	{
		if(_monster == null)
		{
			return;
		}
		// Drops from several monsters pile up in the same table until the next SetUp clears it.
		FallItem fallItem = _monster.fallItem;
		
		if(fallItem != null)
		{
			// Item ids missing from DataCache are skipped. Each item found becomes a
			// TrophyItemCell with a count of 0.
			for(int i = 0; i < fallItem.itemId.Count; ++i)
			{
				GeneralItem item = DataCache.getDtoByCls<GeneralItem>(fallItem.itemId[i]);
				
				if(item != null)
				{
					GameObject obj = NGUITools.AddChild(dropOutTable, dorpOutItemPrefab);
					
					ItemDto tempDto = new ItemDto();
					
					tempDto.item = item;
					
					tempDto.itemId = item.id;
					
					tempDto.itemCount = 0;
					
					obj.GetComponent<TrophyItemCell>().setItemData(tempDto);
				}
			}
		}
		
		// Set even when no cells were added.
		dropOutTable.GetComponent<UITable>().repositionNow = true;
	}
	#endregion
	#region 界面按钮事件
	/// <summary>
	/// 返回到选择难度的界面
	/// </summary>
	private void ClickChoseAgainBtn()
	{
		// Towers can't be reselected while a sweep is running (state 1).
		if(towerDto.towerState == 1)//处于扫荡状态
		{
			TipManager.AddRedTip(I18nMessagesManager.gettext("正在扫荡无法重新选择"));
			return;
		}
		
		ReturnEntryView();
		
	}

	private void ReturnEntryView()
    {
		// The shared dto is reset to floor 1 before the entry view receives it.
		Tower firstTower = DataCache.getDtoByCls<Tower>(1);

		towerDto.tower = firstTower;

		towerDto.towerId = 1;

		ProxyTowerModule.OpenEntryView(towerDto);

		ClickCloseBtn();
	}
	/// <summary>
	/// 进行一次挑战
	/// </summary>
	private void ClickChallengeBtn()
	{
		// Closed floors only show a tip.
		if(towerDto.tower.open)
		{
			// Both colliders stay disabled until a response arrives, which blocks duplicate
			// requests; the success and fail handlers both re-enable them.
			SetBtnType(false);
			
			ServiceRequestAction.requestServer(TowerService.manual(),I18nMessagesManager.gettext("请求进入手动战斗中"),ManualSuccess, ManualFail);
		}
		else{
			
			TipManager.AddRedTip(I18nMessagesManager.gettext("此层暂未开放"));
		}
	}

	private void ManualSuccess(GeneralResponse e)
	{
		SetBtnType(true);
		
		GameVideo video = e as GameVideo;

		// Handed to ProxyTowerModule before this view closes and the battle video plays.
		ProxyTowerModule.challengeTowerDto = towerDto;

		ProxyTowerModule.CloseChallengeViewName();
		
		BattleManager.Instance.PlayBattle(video, false);
	}
	
	private void ManualFail(GeneralResponse e)
	{
		SetBtnType(true);
	}

	private void SetBtnType(bool b)
	{
		automaticBtn.GetComponent<BoxCollider>().enabled = b;
		challengeBtn.GetComponent<BoxCollider>().enabled = b;
	}
	/// <summary>
	/// 关闭界面
	/// </summary>
	private void ClickCloseBtn()
	{
		// Stops this view's timer and clears ProxyTowerModule's reference before the view is
		// closed.
		if(monoTimer != null)
		{
			monoTimer.Stop();
			
			TimerManager.RemoveTimer(monoTimer);
			
			ProxyTowerModule.monoTimer = null;
		}

        ProxyTowerModule.CloseChallengeViewName();
	}

    private void CloseChangeViewAndReturnDofuView()
    {
        this.ClickCloseBtn();

        ProxyMainModule.Open(true);
    }

    public void CloseAndReturnDofuView()
    {
        // Same steps as CloseChangeViewAndReturnDofuView, but public.
        this.ClickCloseBtn();

        ProxyMainModule.Open(true);
    }
	#endregion

	void OnDestroy()
	{
		TowerModel.Instance.CallUpdateTowerCount -= UpdateTowerCount;
		
		TowerModel.Instance.UpdateTowerLevel -= UpdateTowerLevel;

		TowerModel.Instance.callBackStopAuto -= CallBackStopAuto;

		TowerModel.Instance._callBackUpdateTowerState -= UpdateTowerGoldState;

		// Only icons that were actually loaded are unloaded.
		if(petId != -1)
		{
			PetFaceIcon1Loader.Instance.UnLoad(petId);
		}

		if(nextPetId != -1)
		{
			PetFaceIcon1Loader.Instance.UnLoad(nextPetId);
		}

		if(effectObj != null)
		{
			ResourcePoolManager.Instance.Despawn(effectObj, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
		}


		// Both countdowns are cancelled here so neither one keeps ticking into this destroyed
		// view.
		CoolDownManager.Instance.CancelCoolDown(autoGameRemainms);

		CoolDownManager.Instance.CancelCoolDown(requestPanelStr);
	}

	#region 帮助按钮
	private void OnShowHelp()
	{
		AppUtils.ShowHelpWindow(3,0);
	}
	
	#endregion
	

	#region 排行榜
	private void OnClickRankBtn()
	{
		ProxyTowerModule.OpenRankingView(towerDto);
	}
	
	#endregion
	
	private void OnClickOneKeyMopUpAndShowTip()
	{
		// Captured by the checkbox delegates, so the choices made before pressing confirm are sent
		// with the autoGame request.
		bool isUseGoldForTower = false;

		bool isUseQiYuLi = false;
		
		if(canClickAutoGame)
		{
			WindowManager.OpenConfirmWithTwoCheckBoxWindowUserDefault(I18nMessagesManager.gettext("扫荡提示"), 
			I18nMessagesManager.gettext("1. 请保障背包有足够空间\n2. 在体力足够时进行\n3. 扫荡每60秒完成一层\n4. 扫荡中关闭延维塔界面\n不影响扫荡"), I18nMessagesManager.gettext("确认"), delegate() 
			                                         {
				// Set before the request so the window can't be confirmed twice.
				canClickAutoGame = false;
				
				ServiceRequestAction.requestServer(TowerService.autoGame(isUseGoldForTower,isUseQiYuLi), "autoGameing", AutoGameSuccess, AutoGameFail);
			}, I18nMessagesManager.gettext("元宝抽取每5层全部道具"), delegate(bool b) {

				isUseGoldForTower = b;

			}, I18nMessagesManager.gettext("消耗契约力获得全部掉落妖灵"), delegate(bool b) {

				isUseQiYuLi = b;

			});
		}
	}
	
	private void AutoGameSuccess(GeneralResponse e)
	{
		canClickAutoGame = true;
		
		
		// Starts a fresh countdown, with its length taken from the static config value.
		CoolDownManager.Instance.SetupCoolDown(autoGameRemainms,GetAutoGameRemainmsByXYStatic(),UpdateRemainTime,WhenReminTimeFinish);
		
		BeginOneKeyMopUp();
		
		WindowManager.ClostAllTheConfirmView();
	}
	
	
	
	private void AutoGameFail(ErrorResponse e)
	{
		canClickAutoGame = true;
		
		TipManager.AddRedTip(e.message);
		
		WindowManager.ClostAllTheConfirmView();
	}
	/// <summary>
	/// 开启一键扫荡
	/// </summary>
	private void BeginOneKeyMopUp()
	{
		// These strings are method names that UIButtonMessage calls on click, so they must stay
		// matched to the methods in this class.
		SetButtonMessage(automaticBtn,I18nMessagesManager.gettext("停止扫荡"),"StopOneKeyMopUp");
		SetButtonMessage(challengeBtn,I18nMessagesManager.gettext("元宝完成"),"FinishMopUpByGold");
	}
	/// <summary>
	/// 进度条回调
	/// </summary>
	/// <param name="autoGameRemainmsTime_">Auto game remainms time.</param>
	private void UpdateRemainTime(long autoGameRemainmsTime_)
	{
		// Called on each countdown tick. If towerDto is gone, the countdown is cancelled instead
		// of updating.
		if(towerDto == null)
		{
			CoolDownManager.Instance.CancelCoolDown(autoGameRemainms);
			return;
		}

		towerDto.towerState = 1;

		TimeSpan ts = TimeSpan.FromMilliseconds(autoGameRemainmsTime_);
		
		// TimeSpan.Seconds is the seconds part only (0–59), so 45000 ms gives 45.
		towerDto.autoGameRemainms = ts.Seconds;

		ResetRemainTowerCount();
		
	}
	
	private void WhenReminTimeFinish()
    {

	}
	/// <summary>
	/// 关停一键扫荡
	/// </summary>
	private void StopOneKeyMopUp()
	{
		// The stop only takes effect in StopAutoSuccess.
		ServiceRequestAction.requestServer(TowerService.stopAuto(),"stop",StopAutoSuccess,StopAutoFail);
	}
	
	
	private void StopAutoSuccess(GeneralResponse e)
	{
		TowerAutoGameDto tagDto = e as TowerAutoGameDto;
		

		// Stays at 2 (finished) if no reward items came back; with rewards the finish view opens
		// and the state returns to idle (0).
		towerDto.towerState = 2;



		if(tagDto.rewardItems.Count > 0)
		{
			ProxyTowerModule.OpenFinishMopUpView(tagDto);
			towerDto.towerState = 0;

		}
		SetStop();
	}
	
	/// <summary>
	/// Returns both buttons to their idle actions and cancels the sweep countdown; the
	/// remaining-floor label is cleared only if it is assigned.
	/// </summary>
	private void SetStop()
	{
		SetButtonMessage(automaticBtn,I18nMessagesManager.gettext("一键扫荡"),"OnClickOneKeyMopUpAndShowTip");
		SetButtonMessage(challengeBtn,I18nMessagesManager.gettext("手动挑战"),"ClickChallengeBtn");
		
		CoolDownManager.Instance.CancelCoolDown(autoGameRemainms);
		if(remainTowerCountWhenMopUpLbl == null)
		{
			return;
		}
		remainTowerCountWhenMopUpLbl.text = string.Empty;
	}
	
	private void StopAutoFail(ErrorResponse e)
	{
		TipManager.AddRedTip(e.message);
	}
	/// <summary>
	/// 用元宝立即完成
	/// </summary>
	private void FinishMopUpByGold()
	{
		// The cost is 1 gold per floor, and at least that much is needed before the confirm window
		// opens.
		int num = 1;

		if(PlayerModel.Instance.GetPlayer().wealth.gold >= num)
		{
			WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("元宝加速：每层消耗") + num + I18nMessagesManager.gettext("元宝，每秒完成一层"),  I18nMessagesManager.gettext("确定"),  delegate (){
				
				//规定时间到来之后 默认关闭界面
				requestPanelPrefab.SetActive(true);
				
				// The panel countdown starts before the request is sent and reports elapsed time
				// through UpdateRequestPanelLbl.
				CoolDownManager.Instance.SetupCoolDown(requestPanelStr,allRequestConsumTime,UpdateRequestPanelLbl,WhenFinishRequestPanel);
				
				ServiceRequestAction.requestServer(TowerService.goldExec(),"goldExecing",GoldExecSuccess,GoldExecFail);
			});
		}
		else{
			
			TipManager.AddRedTip(I18nMessagesManager.gettext("元宝不足"));
		}
		
		
		
	}
	
	private void GoldExecSuccess(GeneralResponse e)
	{
		// Only the sweep countdown stops here. The request panel stays visible until a path such
		// as UpdateTowerGoldState(false) hides it.
		CoolDownManager.Instance.CancelCoolDown(autoGameRemainms);
		
	}
	
	void GoldExecFail(ErrorResponse e)
	{
		TipManager.AddRedTip(e.message);
		requestPanelPrefab.SetActive(false);
		if(CoolDownManager.Instance.IsCoolDownExist(requestPanelStr))
		{
			CoolDownManager.Instance.CancelCoolDown(requestPanelStr);
		}
	}
	
	void UpdateRequestPanelLbl(long time_)
	{
		TimeSpan ts = TimeSpan.FromMilliseconds(time_);
		
		// Elapsed seconds: with 590000 ms left, (600000 − 590000) / 1000 = 10.
		int consumTime = (int)((allRequestConsumTime - time_) / 1000);
		
		requestLbl.text = I18nMessagesManager.gettext("耗时:  ") + consumTime;
	}
	void WhenFinishRequestPanel()
	{
		
	}
	/// <summary>
	/// 重设提示的 扫荡剩余的层数
	/// </summary>
	private void ResetRemainTowerCount()
	{
		if(remainTowerCountWhenMopUpLbl == null)
		{
			return;
		}

		string str = string.Empty;

		// The text is built only while sweeping (state 1); in every other state the label is
		// blanked.
		if(towerDto.towerState == 1)
		{
			int remainCount = 0;

			if(towerDto.difficultyType == 1)
			{
				if(towerDto.historyTop.Count > 0)
				{

					// Floors left is the best floor minus the current one, clamped at 0: a best of
					// 20 on floor 14 gives 6.
					remainCount = towerDto.historyTop[0] - towerDto.towerId;
					remainCount = remainCount > 0 ? remainCount : 0;
					
					
					towerDto.autoGameRemainms = towerDto.autoGameRemainms > 0 ? towerDto.autoGameRemainms : 0;
					
					str = I18nMessagesManager.gettext("本层完成倒计时：[2aff00] ") + towerDto.autoGameRemainms + I18nMessagesManager.gettext("[-]     剩[2aff00] ") + remainCount + I18nMessagesManager.gettext(" [-]层");
				}
			}
			else
			{
				// Non-1 difficulties read historyTop[1]; if the list is too short, the label stays
				// blank.
				if(towerDto.historyTop.Count > 1)
				{
					remainCount =  towerDto.historyTop[1] - towerDto.towerId;
					remainCount = remainCount > 0 ? remainCount : 0;
					
					towerDto.autoGameRemainms = towerDto.autoGameRemainms > 0 ? towerDto.autoGameRemainms : 0;
					
					
					str = I18nMessagesManager.gettext("本层完成倒计时：[2aff00] ") + towerDto.autoGameRemainms + I18nMessagesManager.gettext("[-]     剩[2aff00] ") + (towerDto.historyTop[1] - towerDto.towerId) + I18nMessagesManager.gettext(" [-]层");
					
				}
				
			}
			
		}
		else{
			
			str = string.Empty;
		}
		
		remainTowerCountWhenMopUpLbl.text = str;
	}

	private void SetButtonMessage(GameObject btn_, string btnStr_, string functionName_)
	{
		// Relabels the button and retargets its NGUI UIButtonMessage, which then calls the named
		// method on click.
		UILabel lbl = btn_.transform.FindChild("Label").GetComponent<UILabel>();
		if(lbl != null)
		{
			lbl.text = btnStr_;
		}
		btn_.GetComponent<UIButtonMessage>().functionName = functionName_;
	}

	private long GetAutoGameRemainmsByXYStatic()
	{
		// The config value is multiplied by 1000, the same way server seconds are at
		// SetDataAndCheckAutoGameState. A missing value defaults to 0, which gives 0 ms.
		return 1000 * AppUtils.GetStaticConfigValue(1378, 0);
	}

	private bool JudgeInRewardTower(int towerCount)
	{
		// True for multiples of 5 (5, 10, 15) and also for 0.
		if(towerCount % 5 == 0)
		{
			return true;
		}

		return false;
	}

	private void SetRewardSpriteActive(int towerId, GameObject go)
	{
		if(JudgeInRewardTower(towerId))
		{
			go.SetActive(true);
		}
		else
		{
			go.SetActive(false);
		}
	}
}
