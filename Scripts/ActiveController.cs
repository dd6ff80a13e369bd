/*
 * Runs a daily-activity panel made of a points bar split into four segments, four reward chests,
 * and a sorted table of task rows. Awake hides the tip, loads the row prefab and the segment
 * thresholds, builds rows from the cached event table filtered by player grade, and sets chest
 * states before it subscribes to ActiveManager events; OnDestroy unsubscribes them. Chest clicks
 * share a lock: an accepted request records which chest it was for, and the success or failure
 * callback clears the lock. Row clicks go to CallBackOnClickItem, which dispatches on the event's
 * logicId.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.active.data;
using com.obrevel.xy.modules.active.dto;
using com.obrevel.xy.modules.copy.data;
public class ActiveController : MonoBehaviour 
{
	/// <summary>
	/// Rows are named by orderNo, zero-padded to this width, so that NGUI's name-sorted table
	/// matches numeric order. For example, 7 becomes "0000000007" and sorts before "0000000012";
	/// unpadded, "12" would sort before "7".
	/// </summary>
	public const int OrderIDLength = 10;
	public ActiveProgress _activeProgress;
	public UITable _table;
	public ActiveBox _box1;
	public ActiveBox _box2;
	public ActiveBox _box3;
	public ActiveBox _box4;
	public UISprite blackSprte;

	public UISprite bottomSprite;

	public UILabel tipRewardsLbl;
	public GameObject tipPanel;
	public GameObject cloeTipBoxCollider;
	
	/// <summary>
	/// Maps an event id to its row object under _table. It is the only index used to find, update
	/// or destroy rows.
	/// </summary>
	private Dictionary<int, ActiveItem> _itemDict;
	private ActiveManager mActiveManager;
	private GameObject mActiveItemPrefab;

	/// <summary>
	/// TransmitFail switches on this value. At -1 no case matches, so no NPC is sought.
	/// </summary>
	private int tempEventIdForMission = -1;

	/// <summary>
	/// Set only after the manager accepts a chest request, and cleared by either callback. While it
	/// is set, every chest click is ignored, so mActiveProcessId still names the chest the pending
	/// reply belongs to.
	/// </summary>
	private bool mLocked;
	private int mActiveProcessId;
	
	
	/// <summary>
	/// Init must run before InitItems, because InitItems clones the prefab Init loads and writes to
	/// the bar whose segments Init sets.
	/// </summary>
	private void Awake()
	{
		CloseTip();
		mActiveManager = ActiveManager.Instance;
		Init();
		InitItems();
		InitActiveBox();
		GuideManager.Instance.ActiveGuideOpenActive(false);
		
		mActiveManager.onActiveInfoSuccessNotify		+= OnActiveInfoSuccessNotify;
		mActiveManager.onActiveEventChangedNotify		+= OnActiveEventChanged;
		mActiveManager.onActiveProcessReceivedNotify	+= OnActiveProcessReceivedSuccessed;
		mActiveManager.onActiveProcessReceiveFailedNotify+= OnActiveProcessReceiveFailed;
	}
	
	private void OnDestroy()
	{
		mActiveManager.onActiveInfoSuccessNotify		-= OnActiveInfoSuccessNotify;
		mActiveManager.onActiveEventChangedNotify		-= OnActiveEventChanged;
		mActiveManager.onActiveProcessReceivedNotify	-= OnActiveProcessReceivedSuccessed;
		mActiveManager.onActiveProcessReceiveFailedNotify-= OnActiveProcessReceiveFailed;
	}
	
	private void Init()
	{
		// The template is cloned for every row that InitItems or the notify handlers create.
		mActiveItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabDailyContent/ActiveUI/ActiveItem") as GameObject;
		
		// Process ids 1 to 4 are the four chests. The first three thresholds become segment marks
		// and the fourth becomes the bar maximum. With needPoints 20, 50, 80 and 120, the marks
		// sit at 20, 50 and 80, and the bar is full at 120.
		ActiveProcess segment1Dto = DataCache.getDtoByCls<ActiveProcess>(1);
		ActiveProcess segment2Dto = DataCache.getDtoByCls<ActiveProcess>(2);
		ActiveProcess segment3Dto = DataCache.getDtoByCls<ActiveProcess>(3);
		ActiveProcess segment4Dto = DataCache.getDtoByCls<ActiveProcess>(4);
		_activeProgress.setSegment1Value(segment1Dto.needPoint);
		_activeProgress.setSegment2Value(segment2Dto.needPoint);
		_activeProgress.setSegment3Value(segment3Dto.needPoint);
		_activeProgress.setMaxValue(segment4Dto.needPoint, false);
		_activeProgress.setCurrentValue(0, true);
	}
	
	private void InitItems()
	{
		int playerGrade = PlayerModel.Instance.GetPlayer().grade;
		Dictionary<int, ActiveEvent> dict = getAllActiveEvents();
		_itemDict = new Dictionary<int, ActiveItem>(dict.Count + 1);
		
		// The bar starts from the manager's current points, not the zero that Init wrote.
		_activeProgress.setCurrentValue(mActiveManager.Point, true);
		
		GameObject tempObj = mActiveItemPrefab;
		foreach(KeyValuePair<int, ActiveEvent> pair in dict)
		{
			ActiveEvent dto = pair.Value;

			// Events above the player's grade are never shown.
			if(playerGrade < dto.minGrade)
			{
				continue;
			}
			// With no progress notify, an event is hidden once the player reaches maxGrade. With a
			// notify, it is hidden only if it is also unfinished with count 0. For example, at
			// grade 40 with maxGrade 30 and notify count 2, the row is still shown.
			ActiveEventNotify notify = mActiveManager.GetActiveEventNotify(dto.id);
			if(notify == null)
			{
				if(playerGrade >= dto.maxGrade)
				{
					continue;
				}
			}
			else
			{
				if(playerGrade >= dto.maxGrade && notify.finish==false && notify.count==0)
				{
					continue;
				}
			}
			GameObject itemObj = Utility.AddChild(_table.gameObject, tempObj, 0, 0, 0);
            string tempIndex = dto.orderNo.ToString();
            itemObj.name = string.Format("{0}", tempIndex.PadLeft(OrderIDLength, '0'));
			ActiveItem item = itemObj.GetComponent<ActiveItem>();
			// The max is set before the current value because setProgressCurrentValue clamps to
			// the existing max. A fresh row has max 0, so reversing the order would turn a count
			// of 3 into 0.
			item.setProgressMaxValue(dto.count);
			if(notify != null)
			{
				item.setProgressCurrentValue(notify.count);
			}
			else
			{
				item.setProgressCurrentValue(0);
			}
			item.setActiveName(dto.name);
			item.setActiveReward(dto.point);
			//为物品置上ID和回调
			item.SetActiveIdAndDelegate(dto.id, CallBackOnClickItem);
			item.updateActiveProgress();
			// The ids come from dictionary keys, so the Add never sees a duplicate here.
			_itemDict.Add(dto.id, item);
		}
		// Asks NGUI to re-sort the children by name and lay them out again.
		_table.sorted = true;
		_table.repositionNow = true;
		tempObj = null;
	}
	
	private void InitActiveBox()
	{
		// Each chest takes its received flag from the manager's list and its threshold from the
		// manager's process data. With no list, every chest is shown as unreceived and its
		// threshold is left unchanged.
		List<ActiveProcessNotify> processNotifys = mActiveManager.activeProcesses;
		if(processNotifys == null)
		{
			UnityEngine.Debug.LogError("No Data!");
			_box1.received = false;
			_box2.received = false;
			_box3.received = false;
			_box4.received = false;
			_box1.UpdateStatus();
			_box2.UpdateStatus();
			_box3.UpdateStatus();
			_box4.UpdateStatus();
			return;
		}
		for(int i=0, length=processNotifys.Count; i<length; i++)
		{
			ActiveProcessNotify processNotify = processNotifys[i];
			// Only process ids 1 to 4 have a chest; any other id is ignored.
			switch(processNotify.activeProcessId)
			{
				case 1:
					_box1.received = processNotify.received;
					_box1.point = mActiveManager.GetActiveProcess(processNotify.activeProcessId).needPoint;
					_box1.UpdateStatus();
					break;
				case 2:
					_box2.received = processNotify.received;
					_box2.point = mActiveManager.GetActiveProcess(processNotify.activeProcessId).needPoint;
					_box2.UpdateStatus();
					break;
				case 3:
					_box3.received = processNotify.received;
					_box3.point = mActiveManager.GetActiveProcess(processNotify.activeProcessId).needPoint;
					_box3.UpdateStatus();
					
					break;
				case 4:
					_box4.received = processNotify.received;
					_box4.point = mActiveManager.GetActiveProcess(processNotify.activeProcessId).needPoint;
					_box4.UpdateStatus();
					break;
				default:break;
			}
		}
	}
	
	/// <summary>
	/// DestroyImmediate removes the rows at once rather than at the end of the frame. The rows
	/// rebuilt in the same call therefore never share the table with the old ones.
	/// </summary>
	private void ClearTheItemDictionary()
	{
		if(_itemDict.Count == 0)
		{
			return;
		}
		foreach(KeyValuePair<int, ActiveItem> pair in _itemDict)
		{
			DestroyImmediate(pair.Value.gameObject);
		}
		_itemDict.Clear();
	}
	
    /// <summary>
    /// Updates a single event. The bar is refreshed from the manager before the dto check, so the
    /// points still update when the event is unknown. A missing row is created on demand, then its
    /// count is applied, and the row clamps that count to its max.
    /// </summary>
    private void OnActiveEventChanged(ActiveEventNotify notify_)
	{
		if(notify_ == null)
		{
			return;
		}
		ActiveEvent dto = notify_.activeEvent;
		_activeProgress.setCurrentValue(mActiveManager.Point, true);
		// A notify whose event could not be resolved leaves the rows unchanged.
		if(dto == null)
		{
			UnityEngine.Debug.LogError("the notify's event is not in the dictionary. ");
			return;
		}
		ActiveItem item = null;
		_itemDict.TryGetValue(dto.id, out item);
		GameObject tempObj = mActiveItemPrefab;
		if(item == null)
		{
			GameObject itemObj = Utility.AddChild(_table.gameObject, tempObj, 0, 0, 0);
            string tempIndex = dto.orderNo.ToString();
            itemObj.name = string.Format("{0}", tempIndex.PadLeft(OrderIDLength, '0'));
			item = itemObj.GetComponent<ActiveItem>();
			item.setProgressMaxValue(dto.count);
			item.setActiveName(dto.name);
			item.setActiveReward(dto.point);
			_itemDict.Add(dto.id, item);
		}
		item.setProgressCurrentValue(notify_.count);
		item.updateActiveProgress();
		item = null;
		
		_table.sorted = true;
		_table.repositionNow = true;
		tempObj = null;
	}
	
	/// <summary>
	/// Unlike the other handlers, the bar here takes the points carried by the reply rather than
	/// ActiveManager.Point.
	/// </summary>
	private void OnActiveInfoSuccessNotify(PlayerActiveDto dto_)
	{
		int playerGrade = PlayerModel.Instance.GetPlayer().grade;
		//更新活跃值
		_activeProgress.setCurrentValue(dto_.point, true);
		//更新活跃任务的状态
		List<ActiveEventNotify> list = dto_.activeEvents;
		GameObject tempObj = mActiveItemPrefab;
		ActiveItem item = null;
		
		// A full refresh resets the chests, then destroys and rebuilds every row from the table;
		// like OnActiveEventChanged it skips the maxGrade filter used by InitItems.
		InitActiveBox();
		
		// After the clear, the lookup at 251 finds no row for any id, so every shown event gets a
		// fresh row with its click delegate set.
		ClearTheItemDictionary();
		Dictionary<int, ActiveEvent> dict = getAllActiveEvents();
		foreach(KeyValuePair<int, ActiveEvent> pair in dict)
		{
			ActiveEvent dto = pair.Value;
			if(playerGrade < dto.minGrade)
			{
				continue;
			}
			ActiveEventNotify temNotify = mActiveManager.GetActiveEventNotify(dto.id);
			_itemDict.TryGetValue(dto.id, out item);
			if(item == null)
			{
				GameObject itemObj = Utility.AddChild(_table.gameObject, tempObj, 0, 0, 0);
                string tempIndex = dto.orderNo.ToString();
                itemObj.name = string.Format("{0}", tempIndex.PadLeft(OrderIDLength, '0'));
				item = itemObj.GetComponent<ActiveItem>();
				item.setProgressMaxValue(dto.count);
				item.setActiveName(dto.name);
				item.setActiveReward(dto.point);
				item.SetActiveIdAndDelegate(dto.id, CallBackOnClickItem);
				_itemDict.Add(dto.id, item);
			}
			// Progress is read from the manager's notify for the id, not from dto_.activeEvents;
			// an event without a notify shows 0.
			item.setProgressCurrentValue((temNotify != null ? temNotify.count : 0));
			item.updateActiveProgress();
			item = null;
		}
		_table.sorted = true;
		_table.repositionNow = true;
		tempObj = null;
	}
	
	/// <summary>
	/// Relies on mActiveProcessId, set by the chest click that was accepted. The manager is told
	/// which process succeeded, then only that chest is marked received.
	/// </summary>
	private void OnActiveProcessReceivedSuccessed()
	{
		mLocked = false;
		EnableAllButton();
		mActiveManager.NotifyReceiveActiveProcessSuccessed(mActiveProcessId);
		switch(mActiveProcessId)
		{
			case 1:
				_box1.received = true;
				_box1.UpdateStatus();
				break;
			case 2:
				_box2.received = true;
				_box2.UpdateStatus();
				break;
			case 3:
				_box3.received = true;
				_box3.UpdateStatus();
				break;
			case 4:
				_box4.received = true;
				_box4.UpdateStatus();
				break;
			default:break;
		}
	}
	
	/// <summary>
	/// On failure the chest keeps its state; only the lock is released and the chests are redrawn.
	/// </summary>
	private void OnActiveProcessReceiveFailed()
	{
		mLocked = false;
		EnableAllButton();
	}

	/// <summary>
	/// Finds rows by component rather than through _itemDict, and Destroy is deferred to the end of
	/// the frame. _itemDict keeps its entries after this call.
	/// </summary>
	private void RemoveAllItems()
	{
		if(_table != null )
		{
			ActiveItem[] scripts = _table.GetComponentsInChildren<ActiveItem>();
			for(int i=0, length=scripts.Length; i<length; i++)
			{
				Destroy(scripts[i].gameObject);
			}
		}
	}
	
	 /// <summary>
	 /// Returns the whole cached event table, keyed by event id.
	 /// </summary>
	 private Dictionary<int, com.obrevel.xy.modules.active.data.ActiveEvent> getAllActiveEvents()
	 {
	 	return DataCache.getDicByCls<ActiveEvent>();
	 }

	/// <summary>
	/// Reloads every chest threshold from process ids 1 to 4 and redraws the chests, whatever
	/// value_ is.
	/// </summary>
	private void OnFilledSilderChange(int value_)
	{
		ActiveProcess segment1Dto = DataCache.getDtoByCls<ActiveProcess>(1);
		ActiveProcess segment2Dto = DataCache.getDtoByCls<ActiveProcess>(2);
		ActiveProcess segment3Dto = DataCache.getDtoByCls<ActiveProcess>(3);
		ActiveProcess segment4Dto = DataCache.getDtoByCls<ActiveProcess>(4);
		_box1.point = segment1Dto.needPoint;
		_box2.point = segment2Dto.needPoint;
		_box3.point = segment3Dto.needPoint;
		_box4.point = segment4Dto.needPoint;
		_box1.UpdateStatus();
		_box2.UpdateStatus();
		_box3.UpdateStatus();
		_box4.UpdateStatus();
	}
	
	/// <summary>
	/// Checks run in order: pending request, then bag space, then the request itself. If the
	/// manager refuses the request, the chest's reward tip is shown instead, and the lock stays
	/// off.
	/// </summary>
	private void OnBox1ButtonClicked()
	{
		if(mLocked)
		{
			return;
		}
		if (!CheckPacketFull())
            return;
		if(!mActiveManager.ReceiveActiveProcess(1))
		{
			ShowTip(_box1.transform.localPosition, 1);
			return;
		}
		mActiveProcessId = 1;
		mLocked = true;
	}
	
	/// <summary>
	/// Same flow as chest 1, for process 2.
	/// </summary>
	private void OnBox2ButtonClicked()
	{
		if(mLocked)
		{
			return;
		}
		if (!CheckPacketFull())
            return;
		if(!mActiveManager.ReceiveActiveProcess(2))
		{
			ShowTip(_box2.transform.localPosition, 2);
			return;
		}
		mActiveProcessId = 2;
		mLocked = true;
	}
	
	/// <summary>
	/// Same flow as chest 1, for process 3.
	/// </summary>
	private void OnBox3ButtonClicked()
	{
		if(mLocked)
		{
			return;
		}
		if (!CheckPacketFull())
            return;

		if(!mActiveManager.ReceiveActiveProcess(3))
		{
			ShowTip(_box3.transform.localPosition, 3);
			return;
		}
		mActiveProcessId = 3;
		mLocked = true;
	}
	
	/// <summary>
	/// Same flow as chest 1, for process 4.
	/// </summary>
	private void OnBox4ButtonClicked()
	{
		if(mLocked)
		{
			return;
		}
		if (!CheckPacketFull())
            return;
		if(!mActiveManager.ReceiveActiveProcess(4))
		{
			ShowTip(_box4.transform.localPosition, 4);
			return;
		}
		mActiveProcessId = 4;
		mLocked = true;
	}

    /// <summary>
    /// Returns false and shows a red tip when the bag is full, and true when there is room. Callers
    /// go on only when it returns true.
    /// </summary>
    private bool CheckPacketFull()
    {
        if (PacketModel.Instance.IsFull())
        {
            TipManager.AddRedTip("背包空间已满");
            return false;
        }
        return true;
    }

	/// <summary>
	/// Re-enabling is left to each chest, which rebuilds its look from its own received flag and
	/// point.
	/// </summary>
	private void EnableAllButton()
	{
		_box1.UpdateStatus();
		_box2.UpdateStatus();
		_box3.UpdateStatus();
		_box4.UpdateStatus();
	}
	
	//对于领取逻辑的，显示提示快显示登录条件
	private void ShowTip(Vector3 v3, int _prcessId)
	{
        // Moves the panel to the chest's x while keeping its own y and z, so the tip lines up
        // horizontally with the chest that was clicked.
        tipPanel.SetActive(true);
        tipPanel.transform.localPosition = new Vector3(v3.x, tipPanel.transform.localPosition.y, tipPanel.transform.localPosition.z);
        // The text is a header plus one "name x count" line per item. itemId and itemCount are
        // parallel lists indexed by i. XYItem names are wrapped in a quality colour tag, and ids
        // with no item entry are skipped. If the process or its config is missing, the label keeps
        // its previous text.
        ActiveProcess activeProcess = DataCache.getDtoByCls<ActiveProcess>(_prcessId);
        if (activeProcess != null)
        {
			com.obrevel.xy.modules.player.data.ItemConfig itemConfig = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.ItemConfig>(activeProcess.itemConfigId);
			string itemStr = I18nMessagesManager.gettext("[f8c430]物品奖励:\n[-]");
            
            if (itemConfig != null)
            {
				if (itemConfig.itemId.Count > 0)
                {
                    for (int i = 0; i < itemConfig.itemId.Count; i++)
                    {
                        cn.gecko.player.data.GeneralItem commItem = DataCache.getDtoByCls<cn.gecko.player.data.GeneralItem>(itemConfig.itemId[i]);
                        if (commItem != null)
                        {
                            if (commItem is com.obrevel.xy.modules.player.data.XYItem)
                            {
                                com.obrevel.xy.modules.player.data.XYItem xyItem = commItem as com.obrevel.xy.modules.player.data.XYItem;
                                itemStr += "[" + AppUtils.GetColorByItemQualityToString(xyItem.quality) + "]" + commItem.name + " x " + itemConfig.itemCount[i] + "[-]\n";
                            }
                            else
                            {
                                itemStr += commItem.name + " x " + itemConfig.itemCount[i] + "\n";
                            }
                        }
                    }
                }
                tipRewardsLbl.text = itemStr;
            }
        }
        // Runs after the text is set, so the measured bounds include the new lines.
        ReSetTipSize(tipRewardsLbl.transform);
        cloeTipBoxCollider.SetActive(true);
	}
	
	private void CloseTip()
	{
		tipPanel.SetActive(false);
		cloeTipBoxCollider.SetActive(false);
	}

    private void ReSetTipSize(Transform _transf)
    {
        // Measures every widget under the label's parent and stretches the bottom sprite's y scale
        // to that height. The black sprite then copies the same scale.
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(_transf.parent);
        bottomSprite.transform.localScale = new Vector3(bottomSprite.transform.localScale.x, bounds.size.y, bottomSprite.transform.localScale.z);
        if (blackSprte != null && bottomSprite != null)
        {
            blackSprte.transform.localScale = bottomSprite.transform.localScale;

        }
    }

    //内部执行点击事件
    private void CallBackOnClickItem(int _eventId)
    {
        // Cases that break fall through to the panel Close at the end. Cases that return leave the
        // daily panel open: 2, 7, 13, case 10 in a blocked scene, and case 12 outside the required
        // scene. A logicId with no case, and case 14, only close the panel.
        ActiveEvent currentType = DataCache.getDtoByCls<ActiveEvent>(_eventId);
        switch (currentType.logicId)
        {
            case 1://鉴定
                TipManager.AddGreenTip(I18nMessagesManager.gettext("选择一件装备进行鉴定"));
                ProxyMainModule.OpenIntensifyEquip();
                break;
            case 2://炼金
                return;
            case 3://洗炼
                TipManager.AddGreenTip(I18nMessagesManager.gettext("选择一件装备进行洗炼"));
                ProxyMainModule.OpenIntensifyEquip();
                break;
            case 4://帮会闯关
                TowerModel.Instance.OnClickTowerBtn();
                break;
            case 5://帮会挑战
                ProxyChallengeModule.Open();
                break;
            case 6://强化
                TipManager.AddGreenTip(I18nMessagesManager.gettext("选择一件装备进行强化"));
                ProxyMainModule.OpenIntensifyEquip();
                break;
            case 7://怪物战斗
                TipManager.AddGreenTip(I18nMessagesManager.gettext("在西山昆仑、犬丘等野外场景进行随机怪战斗"));
                return;
            case 8://杀masterId怪物
                FindNpcByActiveEventByParam(currentType);
                break;
            case 9://宠物强化
                ProxyPetMixModule.Open();
                break;
            case 10://遁地
                // Cases 10 and 12 open the main UI's scene picker; case 10 refuses scene types 8
                // and 3.
                if (WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.sceneType == 8 ||
                    WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.sceneType == 3)        
                {
                    TipManager.AddGreenTip(I18nMessagesManager.gettext("当前场景无法进行遁地"));
                    return;
                }
                GameObject mainObj = UIManager.Instance.GetMainUIObj();
                if (mainObj != null)
                {
                    PlayerInfoPaneController mainController = mainObj.GetComponent<PlayerInfoPaneController>();
                    if (mainController != null)
                    {
                        TipManager.AddGreenTip(I18nMessagesManager.gettext("选择一个副本遁地前往"));
                        mainController.onScenesName();
                    }
                }
                break;
            case 11://镐京找沈问平接任务
                FindNpcByActiveEventByParam(currentType);
                 TipManager.AddGreenTip(I18nMessagesManager.gettext("正在寻找【镐京-沈问平】"));
                // This close is repeated by the one after the switch.
                ProxySingleDailyMissionContent.Close();
                break;
            case 12://盗途
                if (WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.id != 1700)
                {
                    TipManager.AddGreenTip(I18nMessagesManager.gettext("需要在西山昆仑才能进行引导"));
                    return;
                }
                GameObject _mainObj = UIManager.Instance.GetMainUIObj();
                if (_mainObj != null)
                {
                    PlayerInfoPaneController mainController = _mainObj.GetComponent<PlayerInfoPaneController>();
                    if (mainController != null)
                    {
                        TipManager.AddGreenTip(I18nMessagesManager.gettext("选择一个运镖玩家进行盗途"));
                        // The tab type is 2 only for the duration of onScenesName and is set back
                        // to 1 afterwards.
                        ProxyMapAndScenesModule.CurrTabType = 2;
                        mainController.onScenesName();
                        ProxyMapAndScenesModule.CurrTabType = 1;
                    }
                }
                break;
            case 13://问途
                TipManager.AddGreenTip(I18nMessagesManager.gettext("在【镐京-沈问平】处进行问途可以获得迷宫卷轴"));
                return;
            case 14://副本
                break;
            case 15://帮派任务
                //跳转到帮派NPC-关景宇
                if (WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.sceneType == (int)GameConstant.SceneType.Broder)
                {
                    FindNpcByActiveEventByParam(currentType);
                }
                else
                {
                    TipManager.AddGreenTip(I18nMessagesManager.gettext("帮会任务在领地内领取"));
                    MissionGuidePathFinder.Instance.FindNpcWithId(AppUtils.GetStaticConfigValue(1293, 0));
                }
                break;
            case 16://给前n珍奇树浇水
                WaterGuildTrees(currentType);
                break;
            case 17://抓宠物
                FindNpcByActiveEventByParam(currentType);
                break;
            case 18://神魄比拼
                ProxyCrossPvPModuel.Open();
                break;
            case 19://押镖活动
                FindNpcByActiveEventByParam(currentType);
                break;
        }
        ProxySingleDailyMissionContent.Close();
    }

    //处理寻路规则
    private void FindNpcByActiveEventByParam(ActiveEvent activeEvent)
    {
        // Exactly one param is read as an NPC id. Any other count, including none, only logs and
        // does not move the player.
        if (activeEvent.param.Count == 1)
        {
            int _npcId = activeEvent.param[0];
            MissionGuidePathFinder.Instance.FindNpcWithId(_npcId);
        }
        else
        {
            GameDebuger.Log(I18nMessagesManager.gettext("寻路数据错误,只支持在相关参数中加入一个参数"), true);
        }
    }

    /// <summary>
    /// npcId stays -1 on the Broder path, because FindNpcByActiveEventByParam has already started
    /// path-finding; only the other path uses the config NPC.
    /// </summary>
    private void WaterGuildTrees(ActiveEvent activeEvent)
    {
        int npcId = -1;
        //如果在帮派内则直接寻路，不在帮派内则先寻找帮派关景宇
        if (WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.sceneType == (int)GameConstant.SceneType.Broder)
        {
            FindNpcByActiveEventByParam(activeEvent);
        }
        else
        {
            npcId = AppUtils.GetStaticConfigValue(1293, 0);
        }
        if (npcId != -1)
        {
            MissionGuidePathFinder.Instance.FindNpcWithId(npcId);
        }
    }

    /// <summary>
    /// Applies only to logicId 14 events, whose param[0] is a Copy id. The event is stored in
    /// workForTransMitFaill before the server is asked to transmit to the copy's toSceneId.
    /// </summary>
    private void WorkForCopyMission(int _eventId)
    {
        Dictionary<int, ActiveEvent> eventDict = getAllActiveEvents();
        if (eventDict.ContainsKey(_eventId))
        {
            ActiveEvent currentType = eventDict[_eventId];
            if (currentType != null && currentType.logicId == 14)
            {
                Copy copyDto = DataCache.getDtoByCls<Copy>(currentType.param[0]);
                if (copyDto != null)
                {
                    //弹出继续传送提示，选择继续寻路
                    workForTransMitFaill = currentType;
                    //跳转场景，传送到镐京
                    ServiceRequestAction.requestServer(SceneService.transmit(copyDto.toSceneId), I18nMessagesManager.gettext("请求跳转场景中"), TransmitSuccess, TransmitFail);
                }
            }
        }
    }

    private com.obrevel.xy.modules.active.data.ActiveEvent workForTransMitFaill;

    private void TransmitSuccess(cn.gecko.broadcast.GeneralResponse e)
    {
    }

    /// <summary>
    /// Shows the server's message, then maps tempEventIdForMission 14, 16, 17 and 18 to NPCs from
    /// static configs 1296 to 1299. Any other value starts no path-finding.
    /// </summary>
    private void TransmitFail(cn.gecko.broadcast.ErrorResponse e)
    {
        TipManager.AddRedTip(e.message.ToString());
        int npcId = -1;
        switch (tempEventIdForMission)
        {
            case 14:
                npcId = AppUtils.GetStaticConfigValue(1296, 0);
                break;
            case 16:
                npcId = AppUtils.GetStaticConfigValue(1297, 0);
                break;
            case 17:
                npcId = AppUtils.GetStaticConfigValue(1298, 0);
                break;
            case 18:
                npcId = AppUtils.GetStaticConfigValue(1299, 0);
                break;
            default:
                npcId = -1;
                break;
        }
        if (npcId != -1)
        {
            MissionGuidePathFinder.Instance.FindNpcWithId(npcId);
        }
    }
}
