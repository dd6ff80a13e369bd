/*
 * Drives a seven-step achievement panel. SetData takes the player's achievement list, shows the
 * time left, places each step on a star, and picks which star starts selected. Selecting a star
 * through OnSelectStartItemCallBack rebuilds the condition and reward tables for that star and
 * refreshes the claim button. A successful claim request marks the star as claimed and copies that
 * state back into the stored list. The countdown is keyed by coolDownStr, so BeginCoolDownTime and
 * OnDestroy must use the same key.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.activitys.dto;
using com.obrevel.xy.services;
using cn.gecko.broadcast;
using cn.gecko.player.data;
using System;

public class SevenDayActivityController : MonoBehaviour
{
	public UITable conditionTable;
	public UITable awardTable;
	public Transform aroundSprite;
	public UIButton getAwardBtn;
	public UILabel remainTimeLbl;
	public UILabel introduceLbl;
	public ShowItemTipController showItemTipController;
	
	/// <summary>
	/// One slot per step, indexed by achievementId - 1, so ids 1 to 7 fill slots 0 to 6.
	/// </summary>
	public SevenDayStart[] _sevenDayStartArray = new SevenDayStart[7];
	
	/// <summary>
	/// Horizontal spacing between stars; id 3 is placed at x = (3 - 1) * 90 = 180.
	/// </summary>
	private const int eachStartMoveDistance = 90;
	private GameObject conditionItemPrefab; 
	private GameObject showItemPrefab; 
	/// <summary>
	/// The star that is currently selected, or null before the first selection; the claim handlers
	/// act on its DTO.
	/// </summary>
	private SevenDayStart m_SevenDayStart;
	/// <summary>
	/// The list last passed to SetData, kept so a successful claim can write the new state back
	/// into it.
	/// </summary>
	private PlayerNewGuyAchievementDto _playerNewGuyAchievementDto;
	
	string conditionItemAddress = "Prefabs/Module/SevenDayActivityPrefab/SevenDayTargetItem";
	string showItemPrefabAddress = "Prefabs/Module/ShowItemPanel/ShowItemPrefab";
	/// <summary>
	/// Key shared by SetupCoolDown and CancelCoolDown, so the countdown can be cancelled later.
	/// </summary>
	string coolDownStr = "sevenDayAchievementTime";
	void Awake()
	{		
		// Both prefabs are loaded once here and then cloned into the tables on every selection, so
		// Awake must run before any star is selected.
		conditionItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab (conditionItemAddress) as GameObject;
		if (conditionItemPrefab == null)
		{
			GameDebuger.Log("Can't Find conditionItemPrefab",true);
		}
		
		showItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab (showItemPrefabAddress) as GameObject;
		if(showItemPrefab == null)
		{
			GameDebuger.Log("Can't Find showItemPrefab",true);
		}
	}
	
	void Update () 
	{
		if(aroundSprite != null)
		{
			// Turns the sprite by a fixed 0.2 degrees each frame around z, so its speed follows
			// the frame rate.
			aroundSprite.Rotate(0,0,-0.2f);		
		}
	}
	
	/// <summary>
	/// 设置倒计时数据
	/// </summary>
	/// <param name="lastTime">Last time.</param>
	private void SetRemainTime( long lastTime)
	{
		// For a positive time, a day or more shows whole days; anything less shows hours and
		// minutes. For example, 90,000,000 ms (1 day 1 hour) shows "1 天", and 5,400,000 ms shows
		// "01:30".
		if(lastTime > 0)
		{	
			TimeSpan time = TimeSpan.FromMilliseconds( lastTime) ;
			if(time.Days > 0)
				remainTimeLbl.text =  I18nMessagesManager.gettext("剩余时间:[2aff00] ") + time.Days + I18nMessagesManager.gettext(" [-]天");
			else if(time.Days == 0 && time.Hours >= 0)
				remainTimeLbl.text = string.Format(I18nMessagesManager.gettext("剩余时间[2aff00]: {0:D2}:{1:D2}"),time.Hours,time.Minutes);
			else
				remainTimeLbl.text =  I18nMessagesManager.gettext("剩余时间:[2aff00] 即将结束") ;
		}else
		{
			// A zero or negative value from the countdown is handled the same as the countdown
			// finishing.
			WhenTimesUp();
		}
	}
	
	/// <summary>
	/// 开始倒计时
	/// </summary>
	/// <param name="remainTime">Remain time.</param>
	private void BeginCoolDownTime(long remainTime)
	{
		// SetRemainTime receives the updates, so the label refreshes while the countdown runs, and
		// WhenTimesUp runs when it finishes.
		CoolDownManager.Instance.SetupCoolDown(coolDownStr, remainTime, (CoolDownManager.CoolDownTask.OnUpdate)this.SetRemainTime, (CoolDownManager.CoolDownTask.OnFinished)this.WhenTimesUp);
	}
	
	//倒计时结束时调用函数
	private void WhenTimesUp()
	{
		// Closes the whole module and shows an expiry tip; it is used by the countdown finish, by
		// a non-positive update and by SetData when the activity has already ended.
		ProxySevenDayActivityModule.Close();
		TipManager.AddRedTip(I18nMessagesManager.gettext("活动已过期"));
	}
	
	//停止倒计时
	private void OnDestroy()
	{
		// Cancels the countdown under the same key so its callbacks stop once this panel is gone.
		CoolDownManager.Instance.CancelCoolDown(coolDownStr);
	}
	
	public void SetData(PlayerNewGuyAchievementDto playerNewGuyAchievementDto_)
	{
		if(playerNewGuyAchievementDto_ == null)
			return;
		
		_playerNewGuyAchievementDto = playerNewGuyAchievementDto_;		
		long curTimeStep = SystemTimeManager.Instance.GetUTCTimeStamp();		
		// expireAt and the current UTC stamp are both treated as milliseconds, which matches the
		// TimeSpan.FromMilliseconds conversion below.
		long remainTime = playerNewGuyAchievementDto_.expireAt - curTimeStep ;
		//如果还没有过去
		if(remainTime > 0)
		{
			TimeSpan time = TimeSpan.FromMilliseconds(remainTime );
			// A live countdown starts only when less than a day is left; with a day or more, the
			// label is set once to whole days and is not refreshed.
			if(time.Days == 0 && time.Hours >= 0)
				//开始倒计时
				BeginCoolDownTime(remainTime);
			//设置当前时间
			SetRemainTime(remainTime);
		}else
		{
			WhenTimesUp();
			return ;
		}
		NewGuyAchievementDto curNewGuyAchievementDto = null;
		// The list is sorted by id in place, so the first claimable entry found below is the one
		// with the lowest id.
		playerNewGuyAchievementDto_.achievements.Sort(SortNewGuyAchievementDto);
		foreach(NewGuyAchievementDto newGuyAchievementDto_ in playerNewGuyAchievementDto_.achievements)
		{
			// Ids larger than the array are not placed on a star, but they can still be picked as
			// the claimable entry.
			if(newGuyAchievementDto_.achievementId <= _sevenDayStartArray.Length)
			{
				_sevenDayStartArray[newGuyAchievementDto_.achievementId - 1].SetStartData(newGuyAchievementDto_,OnSelectStartItemCallBack);
				_sevenDayStartArray[newGuyAchievementDto_.achievementId - 1].transform.localPosition = new Vector3((newGuyAchievementDto_.achievementId - 1) *eachStartMoveDistance, 0, 0);
			}
			// State 1 means the reward can be claimed, which the button logic also uses.
			if(newGuyAchievementDto_.state == 1 && curNewGuyAchievementDto == null)
			{
				curNewGuyAchievementDto = newGuyAchievementDto_;
			}	
		}
		if(curNewGuyAchievementDto != null)
		{
			if(curNewGuyAchievementDto.achievementId <= _sevenDayStartArray.Length)
			{
				OnSelectStartItemCallBack(_sevenDayStartArray[curNewGuyAchievementDto.achievementId - 1]);
			}
		}else
		{
			// With nothing to claim, the first star is selected, but only if SetData gave it data.
			if(_sevenDayStartArray[0]._newGuyAchievementDto == null)
				return;
			OnSelectStartItemCallBack(_sevenDayStartArray[0]);
		}
	}
	
	/// <summary>
	/// 排序七日目标
	/// </summary>
	/// <returns>The new guy achievement D.</returns>
	/// <param name="new_1">New_1.</param>
	/// <param name="new_2">New_2.</param>
	private int SortNewGuyAchievementDto(NewGuyAchievementDto new_1,NewGuyAchievementDto new_2)
	{
		return new_1.achievementId.CompareTo(new_2.achievementId);
	}
	
	/// <summary>
	/// 点击选择项目的时候
	/// </summary>
	/// <param name="sevenDayStart_">Seven day start_.</param>
	private void OnSelectStartItemCallBack(SevenDayStart sevenDayStart_)
	{
		// Hides any open item tip first, then moves the highlight from the old star to the new one
		// before rebuilding both tables for the new star.
		HideShowItemTipPanel();
		
		if(m_SevenDayStart != null)
			m_SevenDayStart.SetSelect(false);
		m_SevenDayStart = sevenDayStart_;
		
		if(m_SevenDayStart != null)
		{
			
			m_SevenDayStart.SetSelect(true);
			// The old rows are cleared first, so the rows of different stars are not stacked
			// together.
			ClearChild(conditionTable.transform);
			ClearChild(awardTable.transform);
			SetConditionData(m_SevenDayStart._newGuyAchievementDto);
			SetAwardData(m_SevenDayStart._newGuyAchievementDto.achievement.itemConfigId);
			CheckCanClickGetAward();
			SetStartAwardStr();
		}
	}
	
	/// <summary>
	/// 设置底部文字
	/// </summary>
	private void SetStartAwardStr()
	{
		if(m_SevenDayStart == null)
			return;
		if(introduceLbl == null)
			return;
		// Builds the footer from the selected achievement's name and two translated pieces.
		introduceLbl.text = I18nMessagesManager.gettext("完成") + m_SevenDayStart._newGuyAchievementDto.achievement.name + I18nMessagesManager.gettext("星的考验可获得：");
	}
	
	/// <summary>
	/// 如果可以领取,开放领取的按钮
	/// </summary>
	private void CheckCanClickGetAward()
	{
		if(getAwardBtn == null)
			return;
		
		if(m_SevenDayStart != null)
		{
			// State 1 enables the button, state 2 shows it disabled as already claimed, and any
			// other state shows it disabled with the normal claim text.
			if(m_SevenDayStart._newGuyAchievementDto.state == 1)
			{//可以领取的时候
				SetGetAwardBtnActive(true,I18nMessagesManager.gettext("领取"));
			}
			else if(m_SevenDayStart._newGuyAchievementDto.state == 2)
			{//已经领取了的时候
				SetGetAwardBtnActive(false,I18nMessagesManager.gettext("已领取"));
			}
			else 
			{//其他的时候，不显示领取
				SetGetAwardBtnActive(false,I18nMessagesManager.gettext("领取"));
			}
		}		
	}
	
	
	/// <summary>
	/// 设置领取按钮有效
	/// </summary>
	/// <param name="b">If set to <c>true</c> b.</param>
	private void SetGetAwardBtnActive(bool b,string btnStr)
	{
		if(getAwardBtn == null)
			return;
		// Turning off the collider is what blocks clicks; UpdateColor only changes how the button
		// looks. The text is written to a child object named "Label".
		getAwardBtn.GetComponent<BoxCollider>().enabled = b;
		getAwardBtn.UpdateColor (b,false);
		UILabel lbl = getAwardBtn.transform.FindChild("Label").GetComponent<UILabel>();
		if(lbl != null)
		{
			lbl.text = btnStr;
		}
	}
	
	/// <summary>
	/// 清除容器下面的所有东西
	/// </summary>
	private void ClearChild(Transform transf)
	{
		if(transf.GetChildCount() > 0)
		{
			// Destroy is deferred to the end of the frame, so the child count does not shrink
			// while this loop runs.
			for (int i = 0 ; i < transf.GetChildCount(); i++)
			{
				Destroy(transf.GetChild(i).gameObject);
			}
		}
	}
	
	/// <summary>
	/// 设置ConditionTable的数据
	/// </summary>
	/// <param name="newGuyAchievementDto_">New guy achievement dto_.</param>
	private void SetConditionData(NewGuyAchievementDto newGuyAchievementDto_)
	{
		if(conditionTable == null)
			return;
		// Adds one row per condition and passes its index so the row can number itself from 1.
		for (int i = 0; i < newGuyAchievementDto_.conditions.Count; i++)
		{
			GameObject obj = NGUITools.AddChild(conditionTable.gameObject, conditionItemPrefab);
			if(obj != null)
			{
				obj.GetComponent<SevenDayTargetItem>().SetTargetData(newGuyAchievementDto_.conditions[i],i);
			}
		}
		conditionTable.repositionNow = true;
	}
	
	/// <summary>
	/// 显示AwardTable的数据
	/// </summary>
	/// <param name="itemConfigId_"></param>
	private void SetAwardData(int itemConfigId_)
	{
		// The reward is looked up by config id; its itemId and itemCount lists are read in
		// parallel at the same index.
		ItemConfig itemConfig = DataCache.getDtoByCls<ItemConfig>(itemConfigId_);
		if( itemConfig != null)
		{
			for(int i = 0;i < itemConfig.itemId.Count;i++)
			{
				GameObject obj = NGUITools.AddChild(awardTable.gameObject,showItemPrefab);	
				if(obj != null)
				{
					GeneralItem generalItem = DataCache.getDtoByCls<GeneralItem>(itemConfig.itemId[i]);
					// An item missing from the cache ends the method here, so any later items are
					// not added and the table is not repositioned.
					if(generalItem == null)
						return;
					obj.GetComponent<ShowItemPrefabController>().SetData(generalItem.id,itemConfig.itemCount[i],OnSelectItemCellCallBack,null);
				}
			}
		}
		if(awardTable == null)
			return;
		awardTable.repositionNow = true;
	}
	
	/// <summary>
	/// 选择某一项的时候调用
	/// </summary>
	/// <param name="showItemPrefabController_">Show item prefab controller_.</param>
	private void OnSelectItemCellCallBack(ShowItemPrefabController showItemPrefabController_)
	{
		if(showItemPrefabController_ != null && showItemTipController != null)
		{
			showItemTipController.gameObject.SetActive(true);
			showItemTipController.SetData(showItemPrefabController_.generalItem);
			// Places the tip up and to the left of the cell; a cell at (100, -20) puts the tip at
			// (-40, 130), with z at -3.
			showItemTipController.transform.localPosition = new Vector3(showItemPrefabController_.transform.localPosition.x - 140 , showItemPrefabController_.transform.localPosition.y + 150 ,-3);
		}
	}
	/// <summary>
	/// 领奖的时候调用，向服务器请求发送数据
	/// </summary>
	private void OnClickGetAward()
	{
		if(m_SevenDayStart == null)
			return;

		HideShowItemTipPanel();
		// Asks the server to pay out the selected star's achievement; the result arrives in
		// GetAwardSuccess or GetAwardFail.
		ServiceRequestAction.requestServer(NewGuyAchievementService.reward(m_SevenDayStart._newGuyAchievementDto.achievementId), "GetNewGuyAchievementAward", GetAwardSuccess, GetAwardFail, null, null, null, null);
	}
	
	private void GetAwardSuccess(GeneralResponse e)
	{
		if(m_SevenDayStart != null)
		{
			// Marks the star itself as claimed (state 2), then copies that state to entries in the
			// stored list that have the same id.
			m_SevenDayStart.SetStateWhenRewarded();
			SetAwardStateInPlayerNewGuyAchievementDto(m_SevenDayStart._newGuyAchievementDto);
			
		}
		SetGetAwardBtnActive(false,I18nMessagesManager.gettext("已领取"));
	}
	
	private void GetAwardFail(ErrorResponse e)
	{
		TipManager.AddRedTip(e.message);
	}
	
	/// <summary>
	/// 在PlayerNewGuyAchievementDto中改变领取物品的状态
	/// </summary>
	/// <param name="newGuyAchievementDto_">New guy achievement dto_.</param>
	private void SetAwardStateInPlayerNewGuyAchievementDto(NewGuyAchievementDto newGuyAchievementDto_)
	{
		if(_playerNewGuyAchievementDto == null)
			return;
		foreach(NewGuyAchievementDto newGuyAchievementDto in _playerNewGuyAchievementDto.achievements)
		{
			// Matches by id and copies the state across, so any later pass over the stored list
			// sees the claimed state.
			if(newGuyAchievementDto.achievementId == newGuyAchievementDto_.achievementId)
			{
				newGuyAchievementDto.state = newGuyAchievementDto_.state;
			}
		}
	}
	
	private void OnClickClose()
	{
		ProxySevenDayActivityModule.Close();
	}

	private void HideShowItemTipPanel()
	{
		if( showItemTipController != null )
		{
			showItemTipController.SetSelect(false);
		}
	}
}
