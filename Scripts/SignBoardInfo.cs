/*
 * Drives a monthly check-in calendar panel. When no record was assigned, Start asks the server for
 * the player's check-in record, and SetData then rebuilds the view. UpdateView lays out one day
 * item per day of the current month, marks made-up and checked days, selects today, and fills in
 * the reward text, the claim and share buttons and the accumulate boxes. Clicks on day items come
 * back through SetSignDayItem. Claim, share, make-up and accumulate requests update both the local
 * playerCheckInDto and ProxySignBoardModule.checkInfoDto on success. The selected day
 * (signDayItem) and currentDay are shared state that every button handler checks before sending a
 * request.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.dto;
using System;
using System.Collections.Generic;
using com.obrevel.xy.services;
using cn.gecko.player.data;
using com.obrevel.xy.modules.player.data;
using cn.gecko.broadcast;


public class SignBoardInfo : MonoBehaviour
{

	/// <summary>
	/// The check-in record all views read. If it is assigned before Start runs, no server request
	/// is made.
	/// </summary>
	public PlayerCheckInDto playerCheckInDto;

	public UILabel CurrentMonthLbl;
	public UILabel AccumulativeInMonth;

	public GameObject calendarPanel;

	public UILabel rewardLbl;

	public UILabel dailyBtnLbl;
	public UILabel vipBtnLbl;
	public UILabel accumulateLbl;

	public GameObject dailyBtnEff;
	public GameObject vipBtnEff;
	public GameObject accumulateEff;

	public UIScrollBar accumulateScrollBar;

	public UIScrollBar dailyScrollBar;

	public GameObject accumulativeTable;

	public UISprite loadingSprite;

	/// <summary>
	/// Template for the accumulate boxes. It is spawned once in Awake and copied into
	/// accumulativeTable.
	/// </summary>
	private string tabPrefabAddress = "Prefabs/Module/SignBoardPrefab/BoxItem";

	public ShowItemTipController showTipController;

	private string rewardPrefabAddress = "Prefabs/Module/ShowItemPanel/ShowItemPrefab";

	/// <summary>
	/// Templates spawned once in Awake. They are never added to the scene directly;
	/// NGUITools.AddChild copies them.
	/// </summary>
	private GameObject boxPrefab;
	private GameObject rewardPrefab;

	private ShowItemPrefabController m_rewardItem;

	private List<SignBoardBoxController> boxList;

	private Vector3 firstItemPosition;

	private string dayItemName = "Prefabs/Module/SignBoardPrefab/dayItemPrefab";

	private GameObject dayItemPrefab;

	/// <summary>
	/// The day item currently selected. UpdateView sets it to today's item, and later clicks
	/// replace it. The claim, share and make-up handlers read its day.
	/// </summary>
	private SignDayItem signDayItem;

	/// <summary>
	/// Maps a 1-based day of the month to its calendar item. SetData rebuilds it, and UpdateView
	/// fills it in ascending day order, which JudgeCanReSignBoard relies on.
	/// </summary>
	private Dictionary<int, SignDayItem> signDayDic;

	/// <summary>
	/// Today's day of the month, parsed in UpdateView. It is the only day whose rewards can be
	/// claimed.
	/// </summary>
	private int currentDay;

	private static WindowManager.CallBackOkHandler callBackMonthViewNormal;
	private static WindowManager.CallBackOkHandler callBackMonthViewVip;
	/// <summary>
	/// The box whose accumulate claim is in flight. AccumulateRewardSuccess reads it, so it must
	/// stay set until the response arrives.
	/// </summary>
	private SignBoardBoxController m_SignBordBox;

	void Awake()
	{

		dayItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(dayItemName) as GameObject;
		boxPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(tabPrefabAddress) as GameObject;
		rewardPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(rewardPrefabAddress) as GameObject;
	}

	// Use this for initialization
	void Start()
	{
		// Data passed in earlier through SetData makes the request unnecessary.
		if (playerCheckInDto == null)
		{
			ServiceRequestAction.requestServer(CheckInService.myCheckIn(), string.Empty, SendCheckInSuccess, SendCheckFail);
		}
	}

	private void SendCheckInSuccess(GeneralResponse e)
	{

		// Responses that arrive while UIManager's UIMode is not zero are dropped without updating
		// the view.
		if ((int)UIManager.Instance.UIMode != 0)
			return;

		// 为什么 DestroyImmediate 了还获取到这个值。。判断为空解决异常
		if (this == null)
			return;

		PlayerCheckInDto playerCheckInDto = e as PlayerCheckInDto;

		SetData(playerCheckInDto);
	}
	private void SendCheckFail(ErrorResponse e)
	{
		TipManager.AddRedTip(e.message);
	}
	/// <summary>
	/// Each call creates a fresh day dictionary and runs UpdateView, which adds new day items and
	/// boxes under the panels.
	/// </summary>
	public void SetData(PlayerCheckInDto _playerCheckInDto)
	{
		signDayDic = new Dictionary<int,SignDayItem>();
		this.playerCheckInDto = _playerCheckInDto;
		UpdateView();
	}

	/// <summary>
	/// 更新签到状态
	/// </summary>
	private void UpdateView()
	{
		//获取当前时间
		string dateString = DateTime.Now.ToString("yyyy-M-d");

		//获取当月总天数
		int daysCount = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);

		//获取当月第一天周几
		DateTime date1 = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-1");
		// DayOfWeek counts Sunday as 0, so dad is the starting column, from 0 (Sunday) to 6
		// (Saturday).
		int dad = Convert.ToInt32(date1.DayOfWeek);

		// Top-left cell of the grid. Columns are 58 units apart and rows 44 units apart.
		firstItemPosition = new Vector3(-290f, 92f, 0f);

		int line = 0;

		for (int i = 0; i < daysCount; i++)
		{

			// Example: a month starting on Wednesday gives dad = 3, so day 1 sits at x = -290 +
			// 174 = -116, y = 92. After Saturday (dad 6) the column wraps to 0 and line becomes 1,
			// so day 5 sits at x = -290, y = 48.
			Vector3 itemPosition = new Vector3(firstItemPosition.x + dad * 58, firstItemPosition.y - line * 44, 0f);

			GameObject obj = NGUITools.AddChild(calendarPanel, dayItemPrefab); ;
			obj.transform.localPosition = itemPosition;

			obj.name = (i + 1).ToString();

			SignDayItem signDayItem = obj.GetComponent<SignDayItem>();

			if (signDayItem != null)
			{
				signDayItem.dayLbl.text = (i + 1).ToString();
				signDayItem.signBoardInfo = this;
				signDayItem.day = i + 1;
			}

			//设置补签状态
			if (playerCheckInDto.fallCheckInDays.IndexOf(i + 1) != -1)
			{
				// Days listed in fallCheckInDays are ones already made up, and they show the
				// make-up sprite.
				signDayItem.SetReSignSprite(true);
			}
			else
			{
				signDayItem.SetReSignSprite(false);
			}

			// Daily reward configs are keyed by day number. Days without a config keep the
			// prefab's default icons.
			CheckInDaily checkInDaily = DataCache.getDtoByCls<CheckInDaily>(i + 1);
			if (checkInDaily != null)
			{
				ItemConfig itemConfig = DataCache.getDtoByCls<ItemConfig>(checkInDaily.itemConfigId);
				for (int j = 0, count = itemConfig.itemId.Count; j < count; j++)
				{
					int itemId = itemConfig.itemId[j];
					GeneralItem generalItem = DataCache.getDtoByCls<GeneralItem>(itemId);
					// Item id 1 shows the yuanbao icon, and Props items show the goods icon. With
					// several items the last match decides which icon stays on.
					switch (itemId)
					{//设置元宝和礼品图标
						case 1:
							signDayItem.yuanbao.SetActive(true);
							signDayItem.goods.SetActive(false);
							break;
						default:
							if (generalItem is Props)
							{
								signDayItem.goods.SetActive(true);
								signDayItem.yuanbao.SetActive(false);
							}
							break;
					}

				}
			}

			// Add throws on a duplicate key. Each day number is added once here because the
			// dictionary is new for every SetData call.
			signDayDic.Add(i + 1, signDayItem);
			dad++;
			if (dad > 6)
			{
				line++;
				dad = 0;
			}
		}

		// The "yyyy-M-d" format has no leading zeros, so month 3, day 7 yields arr[1] = "3" and
		// arr[2] = "7".
		string[] arr = dateString.Split(new char[] { '-' });

		CurrentMonthLbl.text = "[ff7e3e]" + arr[0] + I18nMessagesManager.gettext("年") + arr[1] + I18nMessagesManager.gettext("月[-]");
		AccumulativeInMonth.text = playerCheckInDto.accumulateCount.ToString();

		this.currentDay = int.Parse(arr[2]);

		CheckInDaily chdily = DataCache.getDtoByCls<CheckInDaily>(currentDay);
		// Today's item is highlighted and becomes the selection, so the claim buttons work before
		// any day is clicked.
		if (signDayDic.ContainsKey(currentDay))
		{
			signDayDic[currentDay].curShow.SetActive(true);
			signDayItem = signDayDic[currentDay];
		}
		SetDailyReWardInfo(chdily, true);

		//设置领取按钮状态
		WhenClickCurrenDay();

		//积累签到面板
		SetAccumulativeInfo();

		SetUIFiledSprite();

		//设置天数面板状态
		for (int i = 0; i < playerCheckInDto.checkInDays.Count; i++)
		{
			// Checked-in days from the server that are not in this month's grid are skipped.
			if (signDayDic.ContainsKey(playerCheckInDto.checkInDays[i]))
			{
				SignDayItem temp = signDayDic[playerCheckInDto.checkInDays[i]];
				temp.SetSignBoarded(true);

				temp.dayLbl.text = "[f1b74c]" + playerCheckInDto.checkInDays[i] + "[-]";
			}
		}

	}

	/// <summary>
	/// 点击当天时设置领取按钮
	/// </summary>
	private void WhenClickCurrenDay()
	{
		if (dailyBtnLbl == null || vipBtnLbl == null)
			return; 

		// The share button and its effect are allowed only when neither the client channel nor the
		// provider origin appears in the disable lists.
		bool _isActiveVip = SocialFileModel.SocialFile.disableSocialChannels.IndexOf(Version.GetComeFrom()) == -1
		&& SocialFileModel.SocialFile.disableSocialOrigins.IndexOf(ServiceProviderManager.GetOrigin()) == -1;


		dailyBtnLbl.transform.parent.gameObject.SetActive(true);
		vipBtnLbl.transform.parent.gameObject.SetActive(_isActiveVip);

		// Buttons are updated only when the selection is today. Otherwise
		// JudgeChosedDayIsCurrentDay also shows a red tip.
		if (JudgeChosedDayIsCurrentDay())
		{
			// For VIP players the single button moves through three states: sign in and claim,
			// then claim the VIP reward once receiveDaily is set, then claimed and disabled once
			// receiveVip is set.
			if (PlayerModel.Instance.isVip())
			{
				if (playerCheckInDto.receiveVip)
				{
					dailyBtnLbl.text = I18nMessagesManager.gettext("已领取");
					dailyBtnLbl.transform.parent.GetComponent<BoxCollider>().enabled = false;
					dailyBtnLbl.transform.parent.GetComponent<UIButton>().UpdateColor(false, true);
					dailyBtnEff.SetActive(false);
				}
				else if (playerCheckInDto.receiveDaily)
				{
					dailyBtnLbl.text = I18nMessagesManager.gettext("VIP奖励");
					dailyBtnLbl.transform.parent.GetComponent<BoxCollider>().enabled = true;
					dailyBtnLbl.transform.parent.GetComponent<UIButton>().UpdateColor(true, true);

					dailyBtnEff.SetActive(true);
				}
				else
				{
					dailyBtnLbl.text = I18nMessagesManager.gettext("签到领奖");
					dailyBtnLbl.transform.parent.GetComponent<BoxCollider>().enabled = true;
					dailyBtnLbl.transform.parent.GetComponent<UIButton>().UpdateColor(true, true);

					dailyBtnEff.SetActive(true);
				}
			}
			else
			{
				if (playerCheckInDto.receiveDaily)
				{
					dailyBtnLbl.text = I18nMessagesManager.gettext("已领取");
					dailyBtnLbl.transform.parent.GetComponent<BoxCollider>().enabled = false;
					dailyBtnLbl.transform.parent.GetComponent<UIButton>().UpdateColor(false, true);
					dailyBtnEff.SetActive(false);
				}
				else
				{
					dailyBtnLbl.text = I18nMessagesManager.gettext("签到领奖");
					dailyBtnLbl.transform.parent.GetComponent<BoxCollider>().enabled = true;
					dailyBtnLbl.transform.parent.GetComponent<UIButton>().UpdateColor(true, true);

					dailyBtnEff.SetActive(true);
				}
			}

			// The share state does not depend on VIP status and reads only receiveShare.
			if (playerCheckInDto.receiveShare)
			{
				vipBtnLbl.text = I18nMessagesManager.gettext("已分享");
				vipBtnLbl.transform.parent.GetComponent<BoxCollider>().enabled = false;
				vipBtnLbl.transform.parent.GetComponent<UIButton>().UpdateColor(false, true);
				vipBtnEff.SetActive(false);
			}
			else
			{
				vipBtnLbl.text = I18nMessagesManager.gettext("分享领奖");
				vipBtnLbl.transform.parent.GetComponent<BoxCollider>().enabled = true;
				vipBtnLbl.transform.parent.GetComponent<UIButton>().UpdateColor(true, true);
				// The effect appears only if sharing is allowed on this channel and origin.
				vipBtnEff.SetActive(true && _isActiveVip);
			}

		}
	}

	/// <summary>
	/// 调整是VIP还是成为VIP的文本
	/// </summary>
	private void JudgeMessageFunction(UIButtonMessage m_msg)
	{
		// Points the button message at ClickVipBtn or BecomeVip, depending on current VIP status.
		if (PlayerModel.Instance.isVip())
		{
			m_msg.functionName = "ClickVipBtn";
		}
		else
		{
			m_msg.functionName = "BecomeVip";
		}
	}

	/// <summary>
	/// 成为VIP
	/// </summary>
	private void BecomeVip()
	{
		string str = I18nMessagesManager.gettext("您当前还不是VIP,是否前往购买VIP？");
		// Confirming opens the VIP module and closes the daily content holding this panel.
		WindowManager.openConfirmWindowUserDefault(str, I18nMessagesManager.gettext("前往"), delegate
		{
			ProxyMainModule.OpenVip();
			ProxySingleDailyMissionContent.Close();
		});
	}

	/// <summary>
	/// 设置每日领取的物品信息
	/// </summary>
	private void SetDailyReWardInfo(CheckInDaily checkInDaily, bool _isCurrentDay = false)
	{
		// With no config for the day, the reward label keeps its previous text.
		if (checkInDaily == null)
			return;

		string content = string.Empty;
		// 取得一般物品
		ItemConfig itemConfig = DataCache.getDtoByCls<ItemConfig>(checkInDaily.itemConfigId);

		// Daily reward lines come first and VIP lines follow, all in one label.
		content += GetRewardStr(itemConfig, "daily", _isCurrentDay);

		ItemConfig vipItemConfig = DataCache.getDtoByCls<ItemConfig>(checkInDaily.vipItemConfigId);

		content += GetRewardStr(vipItemConfig, "vip", _isCurrentDay);

		rewardLbl.text = content;
	}

	/// <summary>
	/// Builds one NGUI colour-coded line per configured item. itemCount is read at the same index
	/// as itemId, so both lists must be the same length. Items missing from the cache are skipped.
	/// "daily" checks receiveDaily; any other form checks receiveVip and adds the VIP suffix. The
	/// tick appears only for the current day once that reward is claimed.
	/// </summary>
	string GetRewardStr(ItemConfig _itemConfig, string contentform, bool _isCurrentDay)
	{

		string _temp = string.Empty;
		if (_itemConfig != null)
		{
			for (int j = 0; j < _itemConfig.itemId.Count; j++)
			{
				GeneralItem gItem = DataCache.getDtoByCls<GeneralItem>(_itemConfig.itemId[j]);
				if (gItem != null)
				{
					if (contentform == "daily")
					{
						if (_isCurrentDay)
						{
							if (playerCheckInDto.receiveDaily)
							{//领取
								_temp += I18nMessagesManager.gettext("[2aff00]√[-][b4ffc4] ") + gItem.name + " [-]x " + _itemConfig.itemCount[j] + "\n";
							}
							else
							{
								_temp += "   [b4ffc4]" + gItem.name + " [-]x " + _itemConfig.itemCount[j] + "\n";
							}
						}
						else
						{
							_temp += "   [b4ffc4]" + gItem.name + " [-]x " + _itemConfig.itemCount[j] + "\n";
						}
					}
					else
					{
						if (_isCurrentDay)
						{
							if (playerCheckInDto.receiveVip)
							{//领取
								_temp += I18nMessagesManager.gettext("[2aff00]√[-][b4ffc4] ") + gItem.name + " [-]x " + _itemConfig.itemCount[j] + I18nMessagesManager.gettext(" ([ffc939]vip奖励[-])\n");
							}
							else
							{
								_temp += "   [b4ffc4]" + gItem.name + " [-]x " + _itemConfig.itemCount[j] + I18nMessagesManager.gettext(" ([ffc939]vip奖励[-])\n");
							}
						}
						else
						{
							_temp += "   [b4ffc4]" + gItem.name + " [-]x " + _itemConfig.itemCount[j] + I18nMessagesManager.gettext(" ([ffc939]vip奖励[-])\n");
						}
					}
				}
			}
		}
		return _temp;
	}

	/// <summary>
	/// 设置累计签到信息
	/// </summary>
	private void SetAccumulativeInfo()
	{
		if (accumulativeTable == null)
			return;

		// One box is created per accumulate config entry, in dictionary enumeration order, and
		// boxes are appended to boxList without clearing it.
		Dictionary<int, CheckInAccumulate> checkInAccumulateDic = DataCache.getDicByCls<CheckInAccumulate>();

		if (boxList == null)
		{
			boxList = new List<SignBoardBoxController>();
		}

		foreach (CheckInAccumulate checkInAccumulate in checkInAccumulateDic.Values)
		{

			GameObject obj = NGUITools.AddChild(accumulativeTable, boxPrefab);
			// Each box gets the record and calls back into CallBackSelectBoxItem when clicked.
			obj.GetComponent<SignBoardBoxController>().SetBoxData(checkInAccumulate, playerCheckInDto, CallBackSelectBoxItem);

			boxList.Add(obj.GetComponent<SignBoardBoxController>());

		}

		// Asks the UITable to lay out the newly added boxes.
		accumulativeTable.GetComponent<UITable>().repositionNow = true;
	}

	/// <summary>
	/// 点击累计面板中的盒子
	/// </summary>
	private void CallBackSelectBoxItem(SignBoardBoxController signBoardBox)
	{
		m_SignBordBox = signBoardBox;
		if (m_SignBordBox != null)
		{
			// A claimable box sends the claim request. Any other box only shows its reward
			// tooltip, offset 130 left and 100 up from the box, at z = -3 so it draws in front.
			if (m_SignBordBox._hasAccmulate)
			{//如果可以领取，发送领取请求
				ServiceRequestAction.requestServer(CheckInService.accumulateReward(m_SignBordBox._accumulate.id), "dailyReward", AccumulateRewardSuccess, AccumulateRewardFail);
			}
			else
			{
				showTipController.SetSelect(true);
				ItemConfig itemConfig = DataCache.getDtoByCls<ItemConfig>(m_SignBordBox._accumulate.itemConfigId);
				showTipController.SetData(itemConfig);
				showTipController.transform.localPosition = new Vector3(m_SignBordBox.transform.localPosition.x - 130f, m_SignBordBox.transform.localPosition.y + 100f, -3f);
			}
		}
	}

	/// <summary>
	/// 领取累计签到奖励成功
	/// </summary>
	private void AccumulateRewardSuccess(GeneralResponse e)
	{
		// Both the local record and the module's shared copy are updated, so
		// JudgeIsNeedToShowSignBtnSprite sees the claim without a new fetch.
		playerCheckInDto.receiveAccumulateDays.Add(m_SignBordBox._accumulate.id);
		ProxySignBoardModule.checkInfoDto.receiveAccumulateDays.Add(m_SignBordBox._accumulate.id);
		ProxySignBoardModule.JudgeIsNeedToShowSignBtnSprite();

		//领取按钮不再闪动
		m_SignBordBox._hasAccmulate = false;
		// Clearing _hasAccmulate makes a second click show the tooltip instead of sending the
		// request again.
		m_SignBordBox.DeSwpanEffect();
		m_SignBordBox.SetRecivedSprite(true);

	}

	/// <summary>
	/// 领取累计任务奖励失败
	/// </summary>
	private void AccumulateRewardFail(ErrorResponse e)
	{
		TipManager.AddRedTip(e.message);
	}



	/// <summary>
	/// 设置每日签到信息
	/// </summary>
	/// <param name="_signDayItem">点击的</param>
	public void SetSignDayItem(SignDayItem _signDayItem)
	{
		// Resets the reward scroll and hides any open tooltip before the selection changes.
		dailyScrollBar.scrollValue = 0f;
		showTipController.SetSelect(false);

		if (signDayItem != null)
		{
			signDayItem.SelectItem(false);

			// The previous selection returns to white unless it was checked in, in which case it
			// keeps the colour UpdateView gave it.
			if (playerCheckInDto.checkInDays.IndexOf(signDayItem.day) == -1)
			{
				signDayItem.dayLbl.text = "[ffffff]" + signDayItem.day;
			}
		}

		signDayItem = _signDayItem;
		if (signDayItem != null)
		{
			signDayItem.SelectItem(true);

			if (playerCheckInDto.checkInDays.IndexOf(signDayItem.day) == -1)
			{
				_signDayItem.dayLbl.text = "[2aff00]" + signDayItem.day;
			}

			// Only today shows the buttons. WhenClickCurrenDay runs before and after the reward
			// text is rebuilt. Past or future days hide both buttons.
			if (signDayItem.day == currentDay)
			{
				WhenClickCurrenDay();

				CheckInDaily chdily = DataCache.getDtoByCls<CheckInDaily>(signDayItem.day);
				SetDailyReWardInfo(chdily, true);

				WhenClickCurrenDay();
			}
			else
			{
				//将按钮设置为不可见
				CheckInDaily chdily = DataCache.getDtoByCls<CheckInDaily>(signDayItem.day);
				SetDailyReWardInfo(chdily, false);
				SetAllBtnFalse();
			}

		}
	}

	/// <summary>
	/// 隐藏领取按钮
	/// </summary>
	private void SetAllBtnFalse()
	{
		dailyBtnLbl.transform.parent.gameObject.SetActive(false);
		vipBtnLbl.transform.parent.gameObject.SetActive(false);

		dailyBtnEff.SetActive(false);
		vipBtnEff.SetActive(false);
	}

	/// <summary>
	/// 点击普通签到
	/// </summary>
	void ClickDailyBtn()
	{
		showTipController.SetSelect(false);

		// The guard comes before the bag check, so selecting another day never opens the bag.
		if (!JudgeChosedDayIsCurrentDay())
			return;

		// When the bag is full, the bag opens with a close handler that reopens the sign tab, and
		// this content closes.
		if (CheckPagFull())
		{
			//背包已满
			TipManager.AddWhiteTip("背包已满，整理下背包再领取奖励");
			ProxyMainModule.OpenPackSackWithHideBottomTabBar();
			//当背包关闭的时候回调
			ProxyMainModule.MainModuleCloseEvent += PackageCloseCallback;
			ProxySingleDailyMissionContent.Close();
		}
		else
		{
			// The collider is disabled before the request so the button cannot send twice.
			// DailyRewardFail turns it back on.
			dailyBtnLbl.transform.parent.GetComponent<BoxCollider>().enabled = false;
			dailyBtnEff.SetActive(false);

			ServiceRequestAction.requestServer(CheckInService.dailyReward(), "dailyReward", DailyRewardSuccess, DailyRewardFail);
		}
	}

	/// <summary>
	/// 签到成功
	/// </summary>
	void DailyRewardSuccess(GeneralResponse e)
	{
		dailyBtnLbl.text = I18nMessagesManager.gettext("已领取");
		playerCheckInDto.receiveDaily = true;
		ProxySignBoardModule.checkInfoDto.receiveDaily = true;
		// For VIP players one daily claim also marks the VIP reward as received, matching the
		// button's third state.
		if (PlayerModel.Instance.isVip())
		{
			playerCheckInDto.receiveVip = true;
			ProxySignBoardModule.checkInfoDto.receiveVip = true;
		}

		// The guard in ClickDailyBtn ensures the selected day is today here.
		CheckInDaily chdily = DataCache.getDtoByCls<CheckInDaily>(signDayItem.day);
		SetDailyReWardInfo(chdily, true);

		ProxySignBoardModule.JudgeIsNeedToShowSignBtnSprite();
	}

	/// <summary>
	/// 领取普通签到失败
	/// </summary>
	void DailyRewardFail(ErrorResponse e)
	{
		TipManager.AddRedTip(e.message);
		dailyBtnLbl.transform.parent.GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// 点击分享签到
	/// </summary>
	void ClickShareBtn()
	{
		showTipController.SetSelect(false);

		if (!JudgeChosedDayIsCurrentDay())
			return;

		if (CheckPagFull())
		{
			//背包已满
			TipManager.AddWhiteTip("背包已满，整理下背包再领取奖励");
			ProxyMainModule.OpenPackSackWithHideBottomTabBar();
			//当背包关闭的时候回调
			ProxyMainModule.MainModuleCloseEvent += PackageCloseCallback;
			ProxySingleDailyMissionContent.Close();
		}
		else
		{
			// The reward request is sent only after the share SDK reports success. A failed share
			// changes nothing.
			SNSShare.SimpleShare("SIGN", string.Empty, OnSNShareFinish);
		}
	}

	void OnSNShareFinish(bool successed, int code)
	{
		if (successed)
		{
			vipBtnLbl.transform.parent.GetComponent<BoxCollider>().enabled = false;
			vipBtnEff.SetActive(false);

			ServiceRequestAction.requestServer(CheckInService.dailyShareReward(), "shareReward", DailyShareRewardSuccess, DailyShareRewardFail);
		}

	}

	/// <summary>
	/// 分享领取成功
	/// </summary>
	void DailyShareRewardSuccess(GeneralResponse e)
	{
		vipBtnLbl.text = I18nMessagesManager.gettext("已分享");
		playerCheckInDto.receiveShare = true;
		ProxySignBoardModule.checkInfoDto.receiveShare = true;

		CheckInDaily chdily = DataCache.getDtoByCls<CheckInDaily>(signDayItem.day);
		SetDailyReWardInfo(chdily, true);

		ProxySignBoardModule.JudgeIsNeedToShowSignBtnSprite();
	}

	/// <summary>
	/// 分享领取失败
	/// </summary>
	void DailyShareRewardFail(ErrorResponse e)
	{
		TipManager.AddRedTip(e.message);
		vipBtnLbl.transform.parent.GetComponent<BoxCollider>().enabled = true;
	}


	/// <summary>
	/// 背包已关闭
	/// </summary>
	private void PackageCloseCallback(string CurrFunType, string CurrTabType)
	{
		// Reopens the sign tab and unsubscribes, so the handler runs once per full-bag attempt.
		ProxySingleDailyMissionContent.OpenDailyContent(ProxySingleDailyMissionContent.type_sign);
		ProxyMainModule.MainModuleCloseEvent -= PackageCloseCallback;
	}

	/// <summary>
	/// 检查背包空间是否足够
	/// </summary>
	private bool CheckPagFull()
	{
		// Counts reward entries, not quantities, against free slots. Example: 2 daily entries plus
		// 1 VIP entry = 3; capacity 50 with 48 items leaves 2 free, so 3 > 2 reports full.
		int itemCount = 0;
		// Uses today's config whatever day is selected, matching the only day that can be claimed.
		CheckInDaily cd = DataCache.getDtoByCls<CheckInDaily>(currentDay);
		ItemConfig dailySignReward = DataCache.getDtoByCls<ItemConfig>(cd.itemConfigId);

		itemCount += dailySignReward.itemCount.Count;

		if (PlayerModel.Instance.isVip())
		{
			ItemConfig vipSignRewrard = DataCache.getDtoByCls<ItemConfig>(cd.vipItemConfigId);
			itemCount += vipSignRewrard.itemCount.Count;
		}

		Debug.Log("item_count " + itemCount);
		int slotCount = PacketModel.Instance.getCapability() - PacketModel.Instance.getItemCount();
		Debug.Log("slot_count " + slotCount);
		return itemCount > slotCount;
	}

	/// <summary>
	/// 判断是否为当天的时间
	/// </summary>
	/// <returns><c>true</c>, 点击是当天的, <c>false</c> 点击的是过去的天数.</returns>
	private bool JudgeChosedDayIsCurrentDay()
	{
		// Shows a red tip as a side effect, so callers must not use it as a silent check.
		if (signDayItem.day != currentDay)
		{
			TipManager.AddRedTip(I18nMessagesManager.gettext("所选签到时间不对"));
			return false;
		}
		else
			return true;
	}

	private void SetUIFiledSprite()
	{
		if (loadingSprite == null)
			return;

		// The bar fills against 28 accumulated days and is clamped at 1. For example, 14 gives 0.5
		// and 30 gives 1.
		float _float = ((float)playerCheckInDto.accumulateCount) / 28f;
		_float = _float > 1f ? 1f : _float;

		loadingSprite.fillAmount = _float;
	}

	//补签相关
	private void ReSignBoard()
	{
		if (JudgeCanReSignBoard())
		{
			// The cost grows with each make-up: (made-up days + 1) times config 1400, plus config
			// 1401. With 2 made-up days it is 3 × config 1400 + config 1401.
			int _goldCost = (playerCheckInDto.fallCheckInDays.Count + 1) * AppUtils.GetStaticConfigValue(1400) + AppUtils.GetStaticConfigValue(1401);

			if (PlayerModel.Instance.GetPlayer().wealth.gold < _goldCost)
			{
				WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("当前补签需要") + _goldCost + I18nMessagesManager.gettext("元宝，您的元宝不足，是否前往充值"), I18nMessagesManager.gettext("充值"), delegate
				{
					ProxySingleDailyMissionContent.Close();
					ProxyPayModule.Open(-10); 
					});
			}
			else
			{
				WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("本次补签消耗") + _goldCost + I18nMessagesManager.gettext("元宝，是否进行补签"), I18nMessagesManager.gettext("确定"), delegate
				{
					// The make-up request is sent only after the player confirms the cost.
					ServiceRequestAction.requestServer(CheckInService.fill(), "ResetSginBoard", ReSignBoardSuccess, ReSignBoardFail); });
			}
		}
		else
		{
			TipManager.AddRedTip(I18nMessagesManager.gettext("当前已经签完可签的天数"));
		}
	}

	//判断是否可以进行补签，就是计算总天数到shoud签天数内存在未签日子
	bool JudgeCanReSignBoard()
	{
		bool _isCanReSignd = false;
		// Returns true if any day before today is neither checked in nor made up. The break relies
		// on keys being enumerated in ascending day order.
		foreach (KeyValuePair<int, SignDayItem> kp in signDayDic)
		{
			//补签日期不能取到当前日期的时间
			if (kp.Key < currentDay)
			{
				if (playerCheckInDto.checkInDays.IndexOf(kp.Key) != -1)
				{
					continue;
				}
				else
				{
					if (playerCheckInDto.fallCheckInDays.IndexOf(kp.Key) != -1)
					{
						continue;
					}
					else
					{
						_isCanReSignd = true;
					}
				}
			}
			else
			{
				break;
			}
		}
		return _isCanReSignd;
	}

	void ReSignBoardSuccess(GeneralResponse e)
	{
		// Marks locally before the count changes, instead of fetching the record again.
		SetFallCheckInDays();
		playerCheckInDto.accumulateCount++;
		AccumulativeInMonth.text = playerCheckInDto.accumulateCount.ToString();
		SetUIFiledSprite();
		// After the count changes, each box decides again whether it can be claimed.
		CheckCanAccumulate();
	}

	/// <summary>
	/// 检测是否有累计签到可以领取
	/// </summary>
	void CheckCanAccumulate()
	{
		foreach (SignBoardBoxController signBoardController in boxList)
		{
			signBoardController.JudgeHasAccmulate(playerCheckInDto);
		}
	}

	/// <summary>
	/// 补签成功设置补签的天数
	/// </summary>
	void SetFallCheckInDays()
	{
		SignDayItem item;
		// Marks only the first earlier day whose item is not signed, one per successful make-up.
		// It tests item.isSigned, not the record's lists.
		for (int i = 1; i < currentDay; i++)
		{
			if (signDayDic.ContainsKey(i))
			{
				item = signDayDic[i];
				if (!item.isSigned)
				{
					item.SetReSignSprite(true);
					playerCheckInDto.fallCheckInDays.Add(item.day);
					break;
				}
			}
		}
	}

	void ReSignBoardFail(ErrorResponse e)
	{
		TipManager.AddRedTip(e.message);
	}
}
