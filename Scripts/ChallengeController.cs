/*
 * Runs a ranked player-versus-player challenge screen. Start builds five ranked-opponent cells and
 * three streak-challenge cells from one pooled prefab, begins listening for server notifies and
 * asks ChallengeUIInfoModel for the lobby data. When the lobby arrives, onEnter stores it in _dto,
 * subscribes to wealth and VIP events and starts a one-second timer that counts down the cooldown
 * and opponents' protect times on the client. After that, notifies coming through ExcuteDto and
 * responses to button requests change _dto and the labels in place. Quit reverses that setup and
 * tells the server the player left.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using cn.gecko.broadcast;
using cn.gecko.player.data;
using com.obrevel.xy.modules.challenge.dto;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.rank.data;
using com.obrevel.xy.services;

/// <summary>
/// 乾坤斗阵
/// </summary>
public class ChallengeController : MonoBehaviour, IDtoListenerExcute
{

	/// <summary>
	/// 主面板
	/// </summary>
	public UIPanel infoPane;
	
	/// <summary>
	/// 战斗情况
	/// </summary>
	public UILabel resultTF;

	/// <summary>
	/// 当前排名
	/// </summary>
	public UILabel rankingTF;

	/// <summary>
	/// 战斗力
	/// </summary>
	public UILabel fightingTF;
	
	/// <summary>
	/// 剩余挑战次数
	/// </summary>
	public UILabel countTF;

	/// <summary>
	/// 冷却时间
	/// </summary>
	public UILabel timeTF;

	/// <summary>
	/// 加速按钮
	/// </summary>
	public UIButton speedUpBtn;


	/// <summary>
	/// 对手列表格子
	/// </summary>
	public UIGrid enemyGroup;

	/// <summary>
	/// 奖励面板
	/// </summary>
	public UISprite rewardSelectSprite;

	/// <summary>
	/// 领取奖励按钮
	/// </summary>
	public UIButton rewardButton;

	/// <summary>
	/// 玩家游戏币
	/// </summary>
	public UILabel lyqlbl;

	/// <summary>
	/// 显示奖励
	/// </summary>
	public GameObject rewardTipsGroup;

	/// <summary>
	/// 奖励提示
	/// </summary>
	public UILabel rewardTips;

	/// <summary>
	/// 英雄榜面板
	/// </summary>
	public UIPanel topPanel;

	/// <summary>
	/// 英雄榜
	/// </summary>
	public List<UILabel> topList;

	/// <summary>
	/// 奖励tiips选择框
	/// </summary>
	public UISprite rankSelectSprite;

	/// <summary>
	/// 手动战斗请求界面
	/// </summary>
	public WindowTimerView windowTimerView;

	/// <summary>
	/// 领取奖励光效
	/// </summary>
	public GameObject btnEff;

	/// <summary>
	/// 连胜场数
	/// </summary>
	public UILabel winCountLabel;

	/// <summary>
	/// Shows the highest win streak and its holder's nickname. onEnter blanks it when the lobby
	/// carries no nickname.
	/// </summary>
	public UILabel topWinStreaklbl;

	/// <summary>
	/// 购买挑战次数
	/// </summary>
	public UIButton addCountBtn;

	/// <summary>
	/// Shown only while the player's rank is above 100 and challengeInfo.onOff is true;
	/// handleChallenge decides this.
	/// </summary>
	public UIButton challengeBtn;

	/// <summary>
	/// Holds the requirement hint that handleChallenge shows when the button above is hidden for an
	/// unranked player.
	/// </summary>
	public UILabel challengeTipsLbl;

	/// <summary>
	/// Hidden in Start and opened by OnLeapfrogChallenge.
	/// </summary>
	public GameObject leapfrogChallengePanel;

	/// <summary>
	/// Grid for the three streak-challenge cells built in Start.
	/// </summary>
	public UIGrid leapfrogChallengeEnemyGroup;

	/// <summary>
	/// Five ranked-opponent cells, filled in list order by upDateChallengeList. Cells past the end
	/// of the list are cleared.
	/// </summary>
	private List<ChallengeCell> enemyCells;

	/// <summary>
	/// Null while not listening. Both startNotifyListener and stopNotifyListener test it, so
	/// repeated calls do not register twice.
	/// </summary>
	private MultipleNotifyListener _listener;

	/// <summary>
	/// Null when no countdown is running, so startTimer and stopTimer can guard on it.
	/// </summary>
	private MonoTimer _timer;

	/// <summary>
	/// Null until onEnter runs. Most handlers read _dto.challengeInfo without checks, so they
	/// expect onEnter to have set it.
	/// </summary>
	private ChallengeLobby _dto;

	/// <summary>
	/// Formatted record lines, oldest first, capped at three by addRecord.
	/// </summary>
	private List<string> _records;

	/// <summary>
	/// Win texts whose {} is filled with the opponent's nickname in addRecord.
	/// </summary>
	private List<string> _winTxTs;
	
	/// <summary>
	/// Loss texts, picked with the same random index as the win texts.
	/// </summary>
	private List<string> _lostTxTs;

	/// <summary>
	/// Loaded once in Awake and shared by both grids.
	/// </summary>
	private GameObject mEnemyCellPrefab;

	/// <summary>
	/// Three cells filled by the OnLeapfrogChallenge response.
	/// </summary>
	private List<ChallengeCell> leapfrogEnemyCells;

	void Awake()
	{
		// Runs before Start, so the prefab is ready when the cells are built. If it is null, no
		// cells are created and both cell lists stay empty.
		mEnemyCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/Challenge/ChallengeCell") as GameObject;
	}

	void Start()
	{
		// The hero board and the streak panel stay hidden until their buttons open them.
		topPanel.gameObject.SetActive(false);// 英雄榜
		leapfrogChallengePanel.SetActive(false);
		this._records = new List<string>();
		this.enemyCells = new List<ChallengeCell>();
		this.leapfrogEnemyCells = new List<ChallengeCell>();
		// The manual-battle waiting window starts hidden, and its three labels are set once here.
		NGUITools.SetActive(this.windowTimerView.gameObject, false);
		this.windowTimerView.infoLabel.text = I18nMessagesManager.gettext("正在发起手动战斗请求");
		this.windowTimerView.okLabel.text = I18nMessagesManager.gettext("自动战斗");
		this.windowTimerView.cancelLabel.text = I18nMessagesManager.gettext("关闭");
		this._winTxTs = new List<string>();
		// addRecord draws one index from the win list's count and uses it in both lists, so the
		// two lists must keep the same length.
		this._winTxTs.Add(I18nMessagesManager.gettext("烽烟云幕遮，沙场试炼疾！[FFA800]{}[-]完全不是你的对手，已然败下阵来！\n"));
		this._winTxTs.Add(I18nMessagesManager.gettext("你战胜了[FFA800]{}[-]！趁胜追击，再挑战下一局吧！\n"));
		this._winTxTs.Add(I18nMessagesManager.gettext("近日的修行颇有成效，恭喜你战胜了[FFA800]{}[-]，记得安慰一下他，别忘了同门之谊！\n"));
		this._lostTxTs = new List<string>();
		this._lostTxTs.Add(I18nMessagesManager.gettext("勤能补拙！今日虽然惜败给[FFA800]{}[-]，但继续修行，必有克敌之日。\n"));
		this._lostTxTs.Add(I18nMessagesManager.gettext("居然又输了，看来还得挑个黄道吉日才能前来切磋挑战……[FFA800]{}[-]，来日再战！\n"));
		this._lostTxTs.Add(I18nMessagesManager.gettext("让人沮丧，你输给了[FFA800]{}[-]。到底何原因，也许你应该问问他修行法门？\n"));
		
		// The index only names the cell object. Cell order follows insertion order in enemyCells.
		this.addEnemyCell(1);
		this.addEnemyCell(2);
		this.addEnemyCell(3);
		this.addEnemyCell(4);
		this.addEnemyCell(5);
		this.addLeapfrogEnemyCell(1);
		this.addLeapfrogEnemyCell(2);
		this.addLeapfrogEnemyCell(3);
		// Called last, after the cells exist, so the lobby response has cells to fill.
		this.enter();
	}

	void Update()
	{
	}

	private void addEnemyCell(int index)
	{
		// Creates one child of the opponent grid, clears it, appends it and repositions the grid
		// after every addition.
		GameObject prefab = this.mEnemyCellPrefab;
		if (prefab == null)
		{
			GameDebuger.Log("prefab == null", true);
			return;
		}
		GameObject cell = NGUITools.AddChild(this.enemyGroup.gameObject, prefab);
		cell.name = "ChallengeCell_" + index;
		ChallengeCell cc = cell.GetComponent<ChallengeCell>();
		cc.clear();
		this.enemyCells.Add(cc);
		this.enemyGroup.Reposition();
	}

	private void addLeapfrogEnemyCell(int index)
	{
		// Same as addEnemyCell, but the cell goes into the streak-challenge grid and list.
		GameObject prefab = this.mEnemyCellPrefab;
		if (prefab == null)
		{
			GameDebuger.Log("prefab == null", true);
			return;
		}
		GameObject cell = NGUITools.AddChild(this.leapfrogChallengeEnemyGroup.gameObject, prefab);
		cell.name = "ChallengeCell_" + index;
		ChallengeCell cc = cell.GetComponent<ChallengeCell>();
		cc.clear();
		this.leapfrogEnemyCells.Add(cc);
		this.leapfrogChallengeEnemyGroup.Reposition();
	}

	/// <summary>
	/// 开始监听
	/// </summary>
	private void startNotifyListener()
	{
		if (this._listener == null)
		{
			// Registers five notify types and passes this object as the handler, so each matching
			// notify reaches ExcuteDto.
			this._listener = new MultipleNotifyListener();
			this._listener.AddNotify(typeof(ChallengeCountNotify));
			this._listener.AddNotify(typeof(ChallengeNotify));
			this._listener.AddNotify(typeof(ChallengeRecordDto));
			this._listener.AddNotify(typeof(ChallengeInviteResultDto));
			this._listener.AddNotify(typeof(ChallengeWinStreakNotify));
			this._listener.Start(this);
		}
	}

	/// <summary>
	/// 停止监听
	/// </summary>
	private void stopNotifyListener()
	{
		if (this._listener != null)
		{
			// Stops delivery and drops the listener, so a later startNotifyListener builds a fresh
			// one.
			this._listener.Stop();
			this._listener = null;
		}
	}


	/// <summary>
	/// 处理监听的notify信息
	/// </summary>
	/// <param name="notify"></param>
	public void ExcuteDto(object notify)
	{
		// playerDtos is sorted by descending rank number. Element 0 is the worst-placed opponent
		// and the last element is the best-placed.
		if (notify is ChallengeNotify)
		{
			int rank = (notify as ChallengeNotify).rank;
			if (this._dto != null && this._dto.challengeList != null && this._dto.challengeList.playerDtos != null && this._dto.challengeList.playerDtos.Count > 0)
			{
				List<ChallengePlayerDto> cpllist = this._dto.challengeList.playerDtos;
				ChallengePlayerDto topRank = cpllist[cpllist.Count - 1];	//最高排名
				ChallengePlayerDto lowRank = cpllist[0];		//最低排名
				// The list is refreshed only if the changed rank lies inside the displayed span.
				// With ranks [50,40,30,20,10], rank 35 triggers a refresh and rank 60 is ignored.
				if (rank >= topRank.rank && rank <= lowRank.rank)
				{
					this.refreshChallengeList();
				}
			}
		}
		else if (notify is ChallengeRecordDto)
		{
			// Missing info or record containers are created first. The record joins the full
			// history, and addRecord updates the three-line display.
			if (this._dto.challengeInfo == null) {
				this._dto.challengeInfo = new ChallengeInfo();
			}
			if (this._dto.challengeInfo.recordDtos == null) {
				this._dto.challengeInfo.recordDtos = new List<ChallengeRecordDto>();
			}
			this._dto.challengeInfo.recordDtos.Add(notify as ChallengeRecordDto);
			this.addRecord(notify as ChallengeRecordDto);
		}
		else if (notify is ChallengeInviteResultDto)
		{
			ChallengeInviteResultDto dto = notify as ChallengeInviteResultDto;
			// Once the invitee accepts, a manual battle is started. On response the screen closes,
			// the returned GameVideo plays, and the model's count and cooldown are updated.
			if (dto.code == 5)//请求被接受
			{
				ServiceRequestAction.requestServer(
					ChallengeService.manualStart(dto.targetId),
					I18nMessagesManager.gettext("挑战玩家"),
					(GeneralResponse e) => {
						this.onCloseBtn();
						GameVideo _gv = e as GameVideo;
						BattleManager.Instance.PlayBattle(_gv);
						ChallengeUIInfoModel.Instance.UpdateChallengeRemainCount(false);
						ChallengeUIInfoModel.Instance.JugdeChallTimeAndCount();
				});
			}
			else if (dto.code == 4)//请求已经被取消
			{
				// Stops the waiting window's timer only while that window is visible.
				if (this.windowTimerView != null && NGUITools.GetActive(this.windowTimerView.gameObject))
				{
					this.windowTimerView.StopTimer();
				}
			}
		}
		else if (notify is ChallengeCountNotify)
		{
			// Copies the three counters and redraws the count label in the same format
			// upDateChallengeInfo uses. The buy button is left as it is.
			ChallengeCountNotify countDto = notify as ChallengeCountNotify;
			this._dto.challengeInfo.buyCount = countDto.buyCount;
			this._dto.challengeInfo.maxCount = countDto.maxCount;
			this._dto.challengeInfo.remainCount = countDto.remainCount;
			this.countTF.text = AppUtils.createColorText(I18nMessagesManager.gettext("剩余挑战次数 "), "549686") + AppUtils.createColorText(this._dto.challengeInfo.remainCount + "/" + this._dto.challengeInfo.maxCount, "1eff2e");
		}
		else if (notify is ChallengeWinStreakNotify)
		{
			ChallengeWinStreakNotify winStreakNotify = notify as ChallengeWinStreakNotify;
			// Writes the streak into _dto so later redraws show it too.
			_dto.challengeInfo.winStreak = winStreakNotify.winStreak;
			if (winCountLabel != null)
			{
				winCountLabel.text = winStreakNotify.winStreak.ToString();
			}
		}
	}

	/// <summary>
	/// 更新乾坤斗阵信息
	/// </summary>
	private void onUpdate()
	{
		// Info is drawn before the list. handleChallenge runs at the end of the info step.
		this.upDateChallengeInfo(this._dto.challengeInfo);
		this.upDateChallengeList(this._dto.challengeList);
	}


	/// <summary>
	/// 更新乾坤斗阵挑战次数等信息
	/// </summary>
	/// <param name="dto"></param>
	private void upDateChallengeInfo(ChallengeInfo dto)
	{
		if (this.countTF != null)
		{
			// Shows the count as remaining/maximum, for example "3/5".
			this.countTF.text = AppUtils.createColorText(I18nMessagesManager.gettext("剩余挑战次数 "), "549686") + AppUtils.createColorText(dto.remainCount + "/" + dto.maxCount, "1eff2e");
		}
		if (addCountBtn != null)
		{
			// The buy-count button is hidden on every info redraw.
			NGUITools.SetActiveSelf(addCountBtn.gameObject, false);
		}
		// coolTime drops by one on each one-second tick in onTimer. A positive value shows the
		// countdown and the speed-up button; zero or less hides both.
		if (dto.coolTime > 0)
		{
			if (this.timeTF != null)
			{
				this.timeTF.text = AppUtils.createColorText(I18nMessagesManager.gettext("冷却中:"), "549686") + DateUtil.getTimeString(dto.coolTime, false);
			}
			if (this.speedUpBtn != null)
			{
				this.speedUpBtn.gameObject.SetActive(true);
			}
		}
		else
		{
			if (this.timeTF != null)
			{
				this.timeTF.text = string.Empty;
			}
			if (this.speedUpBtn != null)
			{
				this.speedUpBtn.gameObject.SetActive(false);
			}
		}
		if (this.rankingTF != null)
		{
			// Ranks above 100 show the not-ranked text, so 101 shows that text while 100 shows
			// "100".
			if (dto.rank > 100)
			{
				this.rankingTF.text = AppUtils.createColorText(I18nMessagesManager.gettext("我的排名: "), "549686") + I18nMessagesManager.gettext("未上榜");
			}
			else
			{
				this.rankingTF.text = AppUtils.createColorText(I18nMessagesManager.gettext("我的排名: "), "549686") + dto.rank;
			}
		}
		if (this.fightingTF != null)
		{
			this.fightingTF.text = AppUtils.createColorText(I18nMessagesManager.gettext("战斗力: "), "549686") + dto.fighting;
		}
		if (this.resultTF != null)
		{
			// The label is cleared and every stored record is passed through addRecord. addRecord
			// rebuilds the label from its three newest lines.
			this.resultTF.text = string.Empty;
			for (int i = 0; i < dto.recordDtos.Count; i++)
			{
				this.addRecord(dto.recordDtos[i]);
			}
		}
		if (this.rewardButton != null)
		{
			// Status 1 means the reward can be claimed. Only then are the button and its effect
			// shown; OnGetMyReward later sets the status to 2.
			this.rewardButton.gameObject.SetActive(dto.status == 1);//可领取
			btnEff.SetActive(dto.status == 1);
		}
		if (winCountLabel != null)
		{
			winCountLabel.text = dto.winStreak.ToString();
		}
		handleChallenge();
	}


	/// <summary>
	/// 更新战斗记录
	/// </summary>
	/// <param name="dto"></param>
	private void addRecord(ChallengeRecordDto dto)
	{
		// Random.Next excludes its upper bound, so with three texts the index is 0, 1 or 2.
		System.Random sr = new System.Random();
		int index = sr.Next(0, _winTxTs.Count);
		Debug.Log(index);
		string str;
		// type 0 means the player issued the challenge; anything else means the player was
		// challenged.
		if (dto.type == 0)//是挑战者、打别人
		{
			// result 0 is a draw and 1 a win; any other value takes the loss branch.
			if (dto.result == 0)//平局
			{
				str = I18nMessagesManager.gettext("你挑战了[FFA800]{}[-]，平局了");
			}
			else if (dto.result == 1)//你赢了
			{
				str = this._winTxTs[index];
			}
			else//你输了
			{
				str = this._lostTxTs[index];
			}
		}
		else//是被邀请者、被别人打
		{
			if (dto.result == 0)//平局
			{
				str = I18nMessagesManager.gettext("[FFA800]{}[-]挑战了你，平局了");
			}
			else if (dto.result == 1)//你赢了
			{
				str = this._winTxTs[index];
			}
			else//你输了
			{
				str = this._lostTxTs[index]; 
			}
		}
		// Each item adds "name count," and the last comma is cut off. Two items become "…A5,B2,"
		// and then "…A5,B2".
		if (dto.bonusList != null && dto.bonusList.Count > 0)
		{
			string bonus = I18nMessagesManager.gettext("获得");
			foreach (ItemDto itemDto in dto.bonusList)
			{
				if (itemDto.item != null)
				{
					bonus += AppUtils.toText("{}{},", itemDto.item.name, AppUtils.createColorText(itemDto.itemCount.ToString(), "22ff00"));
				}
				else
				{
					// Without an item definition, the numeric itemId stands in for the name.
					bonus += AppUtils.toText("{}{},", itemDto.itemId.ToString(), AppUtils.createColorText(itemDto.itemCount.ToString(), "22ff00"));
				}
			}
			bonus = bonus.Substring(0, bonus.Length - 1);
			str += bonus;
		}
		
		// The bonus is appended before the nickname fills the template's {}.
		str = AppUtils.toText(str + "\n", dto.nickname);
		
		this._records.Add(str);
		// Keeps a window of three lines: adding a fourth drops the oldest.
		if (this._records.Count > 3)
		{
			this._records.RemoveAt(0);
		}
		// The label is rebuilt from the window rather than appended to.
		this.resultTF.text = string.Empty;
		foreach (string s in this._records)
		{
			this.resultTF.text += s;
		}
	}

	/// <summary>
	/// 更新冷却时间
	/// </summary>
	private void onCdTimeUpdate()
	{
		// Same countdown format as upDateChallengeInfo. This method can hide the speed-up button
		// but never shows it.
		if (this._dto.challengeInfo.coolTime > 0)
		{
			this.timeTF.text = AppUtils.createColorText(I18nMessagesManager.gettext("冷却中:"), "549686") + DateUtil.getTimeString(this._dto.challengeInfo.coolTime, false);
		}
		else
		{
			this.timeTF.text = string.Empty;
		}
		if (this._dto.challengeInfo.coolTime <= 0)
		{
			this.speedUpBtn.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// 更新玩家排名列表
	/// </summary>
	/// <param name="dto"></param>
	private void upDateChallengeList(ChallengeList dto)
	{
		// Sorts the list stored in _dto in place, so later reads of playerDtos (such as the
		// ExcuteDto range check) see the descending order.
		dto.playerDtos.Sort(SortChallengePlayerByRank);
		for (int i = 0; i < this.enemyCells.Count; i++)
		{
			ChallengeCell cell = this.enemyCells[i];
			if (cell)
			{
				// Opponents fill the cells in order. Cells past the list's end are cleared, so
				// fewer than five opponents leave blank cells.
				if (dto != null && dto.playerDtos.Count > i)
				{
					cell.setData(dto.playerDtos[i], this);
				}
				else
				{
					cell.clear();
				}
			}
		}
	}

	/// <summary>
	/// 进入乾坤斗阵
	/// </summary>
	public void enter()
	{
		// The listener starts before the lobby request. The info pane stays hidden until onEnter
		// shows it.
		this.startNotifyListener();
		NGUITools.SetActive(this.infoPane.gameObject, false);
		ChallengeUIInfoModel.Instance.SendRequestToService(false, CallBackGetData, true);
	}

	private void CallBackGetData(ChallengeLobby challengeLobby)
	{
		onEnter(challengeLobby);
	}

	private void onEnter(ChallengeLobby challengeLobby)
	{
		// These subscriptions are undone in Quit. Each onEnter adds one handler, and each Quit
		// removes one.
		PlayerModel.Instance.OnWealthChanged += OnWealthChanged;
		PlayerModel.Instance.OnVipChanged += OnVipChanged;

		NGUITools.SetActive(this.infoPane.gameObject, true);

		this._dto = challengeLobby;
		this.lyqlbl.text = PlayerModel.Instance.GetWealth().copper.ToString();
		// startTimer ignores the call if a timer already exists.
		this.startTimer();
		this.onUpdate();

		// With no record holder, the label is blanked rather than left stale.
		if (!string.IsNullOrEmpty(this._dto.topWinStreakPlayerNickName))
		{
			topWinStreaklbl.text = AppUtils.toText(I18nMessagesManager.gettext("[549686]最高连胜：[-][ffa060]{}[-] {}"),
				_dto.topWinStreak.ToString(), _dto.topWinStreakPlayerNickName);
		}
		else
		{
			topWinStreaklbl.text = string.Empty;
		}
		GuideManager.Instance.KeepChallengeGuide();
	}

	/// <summary>
	/// 定时器：更新冷却时间
	/// </summary>
	private void startTimer()
	{
		if (this._timer == null)
		{
			// The timer ticks every 1.0 seconds and calls onTimer.
			this._timer = TimerManager.GetTimer("Challenge");
			this._timer.Setup2Time(1.0f, onTimer);
			this._timer.Play();
		}
	}

	private void stopTimer()
	{
		if (this._timer != null)
		{
			// The timer is stopped, unhooked and removed from the manager, then nulled so
			// startTimer can create a new one.
			this._timer.Stop();
			this._timer.RemoveHandler(onTimer);
			TimerManager.RemoveTimer(this._timer);
			this._timer = null;
		}
	}

	public void onTimer()
	{
		// One second comes off the cooldown per tick, for example 125 to 124, and the label is
		// redrawn.
		if (this._dto != null && this._dto.challengeInfo != null && this._dto.challengeInfo.coolTime > 0)
		{
			this._dto.challengeInfo.coolTime--;
			this.onCdTimeUpdate();
		}

		if (this._dto != null && this._dto.challengeList != null)
		{
			bool update = false;
			// Each opponent's protect time is decremented. The list is redrawn only when at least
			// one value changed, so idle ticks cost nothing.
			foreach (ChallengePlayerDto dto in this._dto.challengeList.playerDtos)
			{
				if (dto.protectTime > 0)
				{
					dto.protectTime--;
					update = true;
				}
			}
			if (update)
			{
				this.upDateChallengeList(_dto.challengeList);
			}
		}
	}

	/// <summary>
	/// 挑战玩家
	/// </summary>
	/// <param name="player"></param>
	public void start(ShortXYPlayerDto player)
	{
		// At zero remaining challenges a red tip is shown. During a cooldown the speed-up offer
		// opens instead of a fight.
		if (this._dto.challengeInfo.remainCount == 0)
		{
			TipManager.AddRedTip(I18nMessagesManager.gettext("您的挑战次数已用尽"));
			return;
		}
		if (this._dto.challengeInfo.coolTime > 0)
		{
			this.onSpeedUpBtn();
			return;
		}
		String playerId = player.id;
		this.autoFighting(playerId);
	}

	public void autoFighting(String playerId)
	{
		// The response is cast to GameVideo. The screen closes before the battle plays, and then
		// the model's count and cooldown are updated.
		ServiceRequestAction.requestServer(
		    ChallengeService.start(playerId),
		    I18nMessagesManager.gettext("挑战玩家"),
		    (GeneralResponse e) => {
                this.onCloseBtn();
                GameVideo _gv = e as GameVideo;
                BattleManager.Instance.PlayBattle(_gv);
                ChallengeUIInfoModel.Instance.UpdateChallengeRemainCount(false);
                ChallengeUIInfoModel.Instance.JugdeChallTimeAndCount();
            }
        );
	}

	private void stopFighting(String playerId)
	{
		// Cancels the invite to playerId; no response handler is passed.
		ServiceRequestAction.requestServer(
		    ChallengeService.cancelInvite(playerId),
		    I18nMessagesManager.gettext("返回")
        );
	}

	/// <summary>
	/// 刷新玩家挑战面板信息
	/// </summary>
	public void refreshMineChallenge()
	{
		// Replaces challengeInfo with the response, pushes the lobby to the model and redraws only
		// the info part.
		ServiceRequestAction.requestServer(
		    ChallengeService.refreshMineChallenge(),
		    string.Empty,
		    (GeneralResponse e) => {
                this._dto.challengeInfo = e as ChallengeInfo;
                ChallengeUIInfoModel.Instance.UpdateChallengeLobby(this._dto);
                this.upDateChallengeInfo(this._dto.challengeInfo);
            }
        );
	}


	/// <summary>
	/// 刷新玩家排行列表
	/// </summary>
	public void refreshChallengeList()
	{
		// Replaces the opponent list, pushes the lobby to the model and redraws both parts through
		// onUpdate.
		ServiceRequestAction.requestServer(
		    ChallengeService.refreshChallengeList(),
		    string.Empty,
		    (GeneralResponse e) => {
                this._dto.challengeList = e as ChallengeList;
                ChallengeUIInfoModel.Instance.UpdateChallengeLobby(this._dto);
                this.onUpdate();
            }
        );
	}

	/// <summary>
	/// 刷新英雄榜
	/// </summary>
	private void onRankingBtn()
	{
		// The hero board opens only when the response arrives. Labels get "nickname Lv grade" in
		// order, and labels past the list are blanked.
		ServiceRequestAction.requestServer(
		    ChallengeService.refreshHeroRank(),
		    I18nMessagesManager.gettext("刷新英雄榜"),
		    (GeneralResponse e) => {
                //显示英雄榜面板
                topPanel.gameObject.SetActive(true);
                ChallengeHeroRank cll = e as ChallengeHeroRank;
                for (int i = 0; i < this.topList.Count; i++)
                {
                    UILabel item = this.topList[i];
                    if (item)
                    {
                        if (i < cll.heroRanks.Count)
                        {
                            item.text = cll.heroRanks[i].player.nickname + " Lv" + cll.heroRanks[i].player.grade;
                        }
                        else
                        {
                            item.text = string.Empty;
                        }
                    }
                }
            }
        );
	}

	/// <summary>
	/// 关闭英雄榜
	/// </summary>
	private void onTopPane()
	{
		// Hides the hero board without touching its label texts.
		this.topPanel.gameObject.SetActive(false);
	}

	/// <summary>
	/// 清除挑战CD
	/// </summary>
	private void onSpeedUpBtn()
	{
		// The cost is coolTime divided by 60 times the config value, rounded up. When that divisor
		// is 300, a coolTime of 300 costs 1 and 301 costs 2.
		int cost = (int)Math.Ceiling((double)(this._dto.challengeInfo.coolTime) /
				(double)(60 * AppUtils.GetStaticConfigValue(1234)));
		WindowManager.openSingleGoldWindow(
		    AppUtils.toText(I18nMessagesManager.gettext("清除乾坤斗阵挑战CD需要花费{}元宝,成为VIP后可以免费清除"), cost.ToString()),
	        I18nMessagesManager.gettext("清除CD"),
	        cost,
	        (int costGold) => {
						// If the gold check fails, a recharge prompt opens only where in-app
						// purchase is enabled. Either way the method returns without sending the
						// speed-up request.
						if (!AppUtils.CheckGoldPass(costGold))
						{
							if (Version.IsInAppPurchase)
							{
								WindowManager.openConfirmWindowUserDefault(
									I18nMessagesManager.gettext("元宝不足，是否充值"),
									I18nMessagesManager.gettext("充值"),
									delegate() {
										ProxyPayModule.Open((int)CurrencyType.Yuanbao);
									},
									I18nMessagesManager.gettext("取消"));
							}
							return;
						}
		                ServiceRequestAction.requestServer(ChallengeService.speedup(), 
		                    I18nMessagesManager.gettext("加速"), 
		                    (GeneralResponse e) =>
		                    {
		                        // On success the cooldown is zeroed locally and the model
		                        // re-checks time and count; onCdTimeUpdate then clears the label
		                        // and hides the button.
		                        if (this._dto != null && this._dto.challengeInfo != null)
		                        {
		                            this._dto.challengeInfo.coolTime = 0;
		                            ChallengeUIInfoModel.Instance.JugdeChallTimeAndCount();
		                            this.onCdTimeUpdate();
		                        }
		                    });
	        },
	        I18nMessagesManager.gettext("关闭")
        );
	}

	private void OnVipChanged(VipDto notify)
	{
	    // Only lowers the cooldown to the VIP cap, never raises it. With 600 left and a cap of
	    // 300, it becomes 300 and the info redraws.
	    if (this._dto.challengeInfo.coolTime > notify.vip.challengeCd)
	    {
		    this._dto.challengeInfo.coolTime = notify.vip.challengeCd;
		    upDateChallengeInfo(this._dto.challengeInfo);
	    }
	}

	/// <summary>
	/// 领取奖励
	/// </summary>
	private void OnGetMyReward()
	{
		ServiceRequestAction.requestServer(
		    RankService.receive(1),
		    I18nMessagesManager.gettext("获取奖励"),
		    (GeneralResponse e) => {
                // Status 2 marks the reward as claimed, so later info redraws keep the button and
                // effect hidden.
                this._dto.challengeInfo.status = 2;//已领取
                this.rewardButton.gameObject.SetActive(false);
                this.btnEff.SetActive(false);
            }
        );
	}

	/// <summary>
	/// 领取奖励前显示排名
	/// </summary>
	private void OnMyRanking()
	{
		// Shows the player's own award tip at a fixed position, and does nothing when rankAwards
		// is absent.
		if (this._dto.challengeInfo.rankAwards != null)
		{
			this.rewardSelectSprite.gameObject.SetActive(true);
			this.rewardTipsGroup.transform.localPosition = new Vector3(163, 65, -5);
			this.rewardTipsGroup.SetActive(true);
			this.showRankAwards(_dto.challengeInfo.rankAwards);
		}
	}

	/// <summary>
	/// 关闭奖励Tips
	/// </summary>
	private void OnCloseTips()
	{
		// Hides the tip, its frame and the rank marker together.
		this.rewardTipsGroup.SetActive(false);
		this.rewardSelectSprite.gameObject.SetActive(false);
		this.rankSelectSprite.gameObject.SetActive(false);
	}

	/// <summary>
	/// 显示排名奖励
	/// </summary>
	private void OnRanking1()
	{
		// OnRanking1 to OnRanking10 each pass one award rank with a fixed tip and marker position.
		// Odd ranks use the left column and even ranks the right, and each pair shares its rows.
		this.OnRankingCell(-213, 133, 1);
		this.OnRankSelectSprite(-385, 179);
	}

	/// <summary>
	/// 显示排名奖励
	/// </summary>
	private void OnRanking2()
	{
		this.OnRankingCell(188, 133, 2);
		this.OnRankSelectSprite(5, 179);
	}

	/// <summary>
	/// 显示排名奖励
	/// </summary>
	private void OnRanking3()
	{
		this.OnRankingCell(-213, 60, 3);
		this.OnRankSelectSprite(-385, 102);
	}

	/// <summary>
	/// 显示排名奖励
	/// </summary>
	private void OnRanking4()
	{
		this.OnRankingCell(188, 60, 4);
		this.OnRankSelectSprite(5, 102);
	}

	/// <summary>
	/// 显示排名奖励
	/// </summary>
	private void OnRanking5()
	{
		this.OnRankingCell(-213, -12, 5);
		this.OnRankSelectSprite(-385, 28);
	}

	/// <summary>
	/// 显示排名奖励
	/// </summary>
	private void OnRanking6()
	{
		this.OnRankingCell(188, -12, 6);
		this.OnRankSelectSprite(5, 28);
	}

	/// <summary>
	/// 显示排名奖励
	/// </summary>
	private void OnRanking7()
	{
		this.OnRankingCell(-213, -68, 7);
		this.OnRankSelectSprite(-385, -48);
	}

	/// <summary>
	/// 显示排名奖励
	/// </summary>
	private void OnRanking8()
	{
		this.OnRankingCell(188, -68, 8);
		this.OnRankSelectSprite(5, -48);
	}

	/// <summary>
	/// 显示排名奖励
	/// </summary>
	private void OnRanking9()
	{
		this.OnRankingCell(-213, -85, 9);
		this.OnRankSelectSprite(-385, -123);
	}

	/// <summary>
	/// 显示排名奖励
	/// </summary>
	private void OnRanking10()
	{
		this.OnRankingCell(188, -85, 10);
		this.OnRankSelectSprite(5, -123);
	}

	/// <summary>
	/// 显示排名奖励
	/// </summary>
	private void OnRankingCell(float x, float y, int rank)
	{
		// Awards are looked up by rank. With no entry the tip stays as it was, but the caller
		// still moves and shows the marker.
		RankAwards rankAwards = DataCache.getDtoByCls<RankAwards>(rank);
		if (rankAwards != null)
		{
			this.rewardTipsGroup.transform.localPosition = new Vector3(x, y, -5);
			this.rewardTipsGroup.SetActive(true);
			this.showRankAwards(rankAwards);
		}
	}

	/// <summary>
	/// 显示排名奖励。
	/// </summary>
	/// <param name="rankAwards"></param>
	private void showRankAwards(RankAwards rankAwards)
	{
		// itemId and itemCount in each ItemConfig are read as parallel lists. Ids [a,b] with
		// counts [3,1] add one line per item, name then "x" then the count.
		string str = AppUtils.createColorText(I18nMessagesManager.gettext("昨日排名奖励:\n"), "f4d85b");
		for (int planIndex = 0; planIndex < rankAwards.itemConfigId.Count; planIndex++)
		{
			ItemConfig itemConfig = DataCache.getDtoByCls<ItemConfig>(rankAwards.itemConfigId[planIndex]);
			for (int itemIndex = 0; itemIndex < itemConfig.itemId.Count; itemIndex++)
			{
				GeneralItem item = DataCache.getDtoByCls<GeneralItem>(itemConfig.itemId[itemIndex]);
				int count = itemConfig.itemCount[itemIndex];
				str += AppUtils.createColorText("\n" + item.name + "x" + count, "37d82a");
			}
		}
		this.rewardTips.text = str;
	}

	/// <summary>
	/// 奖励TiPs选择框
	/// </summary>
	/// <param name="x"></param>
	/// <param name="y"></param>
	private void OnRankSelectSprite(float x, float y)
	{
		// The marker sits at z 0 while the tip is placed at z -5.
		this.rankSelectSprite.gameObject.transform.localPosition = new Vector3(x, y, 0);
		this.rankSelectSprite.gameObject.SetActive(true);
	}

	/// <summary>
	/// 游戏张加好友币变化
	/// </summary>
	/// <param name="notify"></param>
	private void OnWealthChanged(WealthNotify notify)
	{
		// Redraws the copper amount from the model on every wealth change.
		this.lyqlbl.text = PlayerModel.Instance.GetWealth().copper.ToString();
	}

	/// <summary>
	/// 返回主界面.
	/// </summary>
	private void onCloseBtn()
	{
		// Quit runs before the main module opens, so the timer, listener and events are torn down
		// first.
		this.Quit();
		ProxyMainModule.Open(false);
	}


	/// <summary>
	/// 返回上一级界面
	/// </summary>
	public void CloseAndReturnDofuView()
	{
		// Has the same effect as onCloseBtn.
		this.onCloseBtn();
	}

	/// <summary>
	/// 返出销毁
	/// </summary>
	public void Quit()
	{
		// Teardown order: timer, opponent cells, waiting window, event handlers, listener, view.
		// The server is told last that the player left.
		this.stopTimer();
		this.destroy();
		if (this.windowTimerView != null)
		{
			this.windowTimerView.StopTimer();
			NGUITools.SetActive(this.windowTimerView.gameObject, false);
		}
		PlayerModel.Instance.OnWealthChanged -= OnWealthChanged;
		PlayerModel.Instance.OnVipChanged -= OnVipChanged;

		this.stopNotifyListener();
		ProxyChallengeModule.CloseView();
		// Sent with no response handler.
		ServiceRequestAction.requestServer(
		    ChallengeService.quit(),
		    string.Empty
        );
	}


	/// <summary>
	/// Destroys only the five ranked-opponent cells. The list keeps its entries, and the streak
	/// cells are not touched.
	/// </summary>
	private void destroy()
	{
		if (this.enemyCells == null)
		{
			return;
		}
		for (int i = 0; i < this.enemyCells.Count; i++)
		{
			if (this.enemyCells[i] != null)
			{
				NGUITools.Destroy(this.enemyCells[i].gameObject);
			}
		}
		
	}

	/// <summary>
	/// 关闭界面
	/// </summary>
	private void CloseWindowTimerView() 
	{
		// Hides the waiting window without stopping its timer, unlike Quit.
		NGUITools.SetActive(this.windowTimerView.gameObject, false);
	}

	/// <summary>
	/// 显示游戏帮助窗口
	/// </summary>
	private void OnShowHelp()
	{
		// Opens the help window with fixed arguments.
		AppUtils.ShowHelpWindow(2, 0);
	}

	/// <summary>
	/// 购买挑战次数
	/// </summary>
	private void OnAddCountBtn()
	{
		// Buying is refused once the remaining count has reached the maximum.
		if (this._dto.challengeInfo.remainCount >= this._dto.challengeInfo.maxCount)
		{
			TipManager.AddGreenTip(I18nMessagesManager.gettext("次数充裕，无须购买"));
			return;
		}

		int coinBase = (int)AppUtils.getBaseFactor(1355);
		int max = (int)AppUtils.getBaseFactor(1356);
		// The cost rises with each purchase and uses integer division. With coinBase 20000, max 10
		// and buyCount 2, the cost is 3*20000/10000+10 = 16.
		int cost = (this._dto.challengeInfo.buyCount + 1) * coinBase / 10000 + max;
		WindowManager.openConfirmWindowUserDefault(
		    AppUtils.toText(I18nMessagesManager.gettext("消耗{}元宝购买1次挑战次数，是否确定？"), cost.ToString()),
		    I18nMessagesManager.gettext("确认"),
            delegate() {
	            // Same gold check and recharge prompt as the speed-up purchase; a failed check
	            // sends no request.
	            if (!AppUtils.CheckGoldPass(cost))
				{
					if (Version.IsInAppPurchase)
					{
						WindowManager.openConfirmWindowUserDefault(
							I18nMessagesManager.gettext("元宝不足，是否充值"),
							I18nMessagesManager.gettext("充值"),
							delegate() {
								ProxyPayModule.Open((int)CurrencyType.Yuanbao);
							},
							I18nMessagesManager.gettext("取消"));
					}
					return;
				}

                ServiceRequestAction.requestServer(
		            ChallengeService.bought(),
		            I18nMessagesManager.gettext("购买挑战次数"),
                    delegate(GeneralResponse e) {
	                    TipManager.AddGreenTip(I18nMessagesManager.gettext("购买成功"));
						// The response carries the new counters, which are copied and shown like a
						// ChallengeCountNotify. The model is updated and its tip mark set.
						ChallengeCountNotify countDto = e as ChallengeCountNotify;
						this._dto.challengeInfo.buyCount = countDto.buyCount;
						this._dto.challengeInfo.maxCount = countDto.maxCount;
						this._dto.challengeInfo.remainCount = countDto.remainCount;
						this.countTF.text = AppUtils.createColorText(I18nMessagesManager.gettext("剩余挑战次数 "), "549686") + AppUtils.createColorText(this._dto.challengeInfo.remainCount + "/" + this._dto.challengeInfo.maxCount, "1eff2e");
						NGUITools.SetActiveSelf(this.addCountBtn.gameObject, false);
						ChallengeUIInfoModel.Instance.UpdateChallengeLobby(_dto);
						ChallengeUIInfoModel.Instance.showTipMark = true;
                    }
                );
            }
        );
	}

	/// <summary>
	/// 离开乾坤斗阵进入商城
	/// </summary>
	private void OnShoptBtn()
	{
		// Opens the shop with a fixed shop type and gold currency.
		ProxyShopModule.Open((int)Pop_Type.Shop_Type_TuJianShuiJing, (int)CurrencyType.Yuanbao);
	}

	private void handleChallenge()
	{
		if (challengeBtn != null)
		{
			// Rank above 100 with onOff set shows the button and no tip. Rank above 100 without
			// onOff shows the tip and hides the button. Rank 100 or better hides both.
			if (_dto.challengeInfo.rank > 100)
			{
				if(_dto.challengeInfo.onOff)
				{
					challengeTipsLbl.text = string.Empty;
					NGUITools.SetActiveSelf(challengeBtn.gameObject, true);
				}
				else
				{
					challengeTipsLbl.text = I18nMessagesManager.gettext("连胜5场可挑战百强精英");
					NGUITools.SetActiveSelf(challengeBtn.gameObject, false);
				}
			}
			else
			{
				challengeTipsLbl.text = string.Empty;
				NGUITools.SetActiveSelf(challengeBtn.gameObject, false);
			}
		}
	}

	private void OnLeapfrogChallenge()
	{
		// The panel opens before the response, so it shows the cells' previous content until the
		// list arrives.
		leapfrogChallengePanel.SetActive(true);
		ServiceRequestAction.requestServer(
		    ChallengeService.challengeList(),
		    I18nMessagesManager.gettext("玩家连胜挑战列表"),
				delegate(GeneralResponse e) {
				ChallengeList cll = e as ChallengeList;
				// Uses the same descending sort as upDateChallengeList, and cells past the list
				// are cleared.
				cll.playerDtos.Sort(SortChallengePlayerByRank);
				for (int i = 0; i < this.leapfrogEnemyCells.Count; i++)
				{
					ChallengeCell item = this.leapfrogEnemyCells[i];
					if (item)
					{
						if (cll != null && cll.playerDtos.Count > i)
						{
							item.setData(cll.playerDtos[i], this);
						}
						else
						{
							item.clear();
						}
					}
				}
			}
		);
	}

	/// <summary>
	/// 排名从大到小
	/// </summary>
	private int SortChallengePlayerByRank(ChallengePlayerDto lhs, ChallengePlayerDto rhs)
	{
		// Reversing the operands sorts by rank number from largest to smallest, so ranks 3, 8, 5
		// become 8, 5, 3.
		return rhs.rank.CompareTo(lhs.rank);
	}

	private void OnCloseLeapfrogChallenge()
	{
		// Hides the streak panel but leaves its cells' data in place.
		leapfrogChallengePanel.SetActive(false);
	}
}
