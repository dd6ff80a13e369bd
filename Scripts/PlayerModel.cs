/*
 * Keeps the local player's client-side state in one shared PlayerModel: the server-sent
 * XYPlayerDto, plus flags and DTOs for activities, the new-player benefit, auto hang-up and the
 * cornucopia. Changes arrive through the public Update/set methods or through service responses
 * this class requests itself. Each handler writes into _dto or a private field, then invokes the
 * matching public delegate so subscribers can refresh. UpdateDto must run before most other
 * members, because they dereference _dto and would throw a NullReferenceException while it is
 * still null. Several methods also push changes outward: to the world model's cached player
 * entries, FriendModel, PetCageModel, BattleController and static fields of ProxyJuBaoPotModule.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.config.dto;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.player.data.title;
using com.obrevel.xy.modules.cornucopia.dto;
using com.obrevel.xy.modules.guild.dto;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.receive.dto;
using ProtoBuf;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.services;
public class PlayerModel
{
	/// <summary>
	/// The notifications are public delegate fields, not events. Subscribers combine them with +=,
	/// but any caller can also replace them by plain assignment. Every invocation in this class
	/// null-checks the field first, so having no subscriber is harmless.
	/// </summary>
	public delegate void OnPlayerDtoInitDelegate (XYPlayerDto dto);
	public OnPlayerDtoInitDelegate OnPlayerDtoInit;//Notify

	public delegate void OnPlayerUpgradeDelegate(XYPlayerDto dto);
	public OnPlayerUpgradeDelegate OnPlayerUpgrade;//Notify

	public delegate void OnWealthChangedDelegate(WealthNotify notify);
	public OnWealthChangedDelegate OnWealthChanged;//Notify

	public delegate void OnDayNightIndexChangedDelegate (int index);
	public OnDayNightIndexChangedDelegate OnDayNightIndexChanged;//Notify

	public delegate void OnVipChangedDelegate(VipDto notify);
	public OnVipChangedDelegate OnVipChanged;//Notify

	public delegate void OnOtherPlayerVipChangedDelegate(VipDto _notify);
	public OnOtherPlayerVipChangedDelegate OnOtherPlayerVipChanged;//Notify
	
	public delegate void OnDayNightChangedDelegate (bool night);
	public OnDayNightChangedDelegate OnDayNightChanged;//Notify

	public delegate void OnLineupUpdateDelegate ();
	public OnLineupUpdateDelegate OnLineupUpdate;//Notify

	public delegate void OnPlayerChangeNameDelegate (string _playerId,string _newNickName);
	public OnPlayerChangeNameDelegate OnPlayerChangeName;//Notify

	public delegate void OnPlayerChangeTitleDelegate (string _playerId, Title _title, int _type);
	public OnPlayerChangeTitleDelegate OnPlayerChangeTitle;//Notify

	public delegate void OnFistPayActivetyDelegate ();
	public OnFistPayActivetyDelegate OnFistPayActivety;//Notify

	public delegate void OnHasActivetyDelegate ();
	public OnHasActivetyDelegate OnHasActivety;//Notify

	public delegate void OnHasActivetyRewardDelegate ();
	public OnHasActivetyRewardDelegate OnHasActivetyReward;//Notify

	public delegate void OnNewGuyDelegate ();
	public OnNewGuyDelegate OnNewGuy;//Notify

	public delegate void OnFirstPayDelegate ();
	public OnFirstPayDelegate OnFirstPay;//Notify

	public delegate void OnPlayerAutoHangUpDelegate (bool b);
	public OnPlayerAutoHangUpDelegate OnPlayerAutoHangUp;//Notify
	
	public delegate void OnShowOrHideDownLoadBtn();
	/// <summary>
	/// Unlike the Notify delegates, these two callbacks take no arguments. Handlers must read the
	/// current state back from the model themselves.
	/// </summary>
	public OnShowOrHideDownLoadBtn OnShowOrHideDownLoadBtnCallBack;//insure isShow

	public delegate void OnShowOrHideJuBaoBtn();
	public OnShowOrHideJuBaoBtn OnShowOrHideJuBaoBtnCallBack;//insure isShow

	public delegate void OnCallBackInitUserData();
	/// <summary>
	/// Invoked only by CallBackWhenInitUserData; nothing else in this class fires it.
	/// </summary>
	public OnCallBackInitUserData _onCallBackInitUserData;//insure obj

    public delegate void OnPlayerPauseAutoHangUpDelegate();
    public OnPlayerPauseAutoHangUpDelegate OnPlayerPauseAutoHangUp;//Notify

	private XYPlayerDto _dto;
	/// <summary>
	/// Non-null only while the new-player countdown is running. startNewGuyTimer checks it to avoid
	/// creating a second timer, and stopNewGuyTimer sets it back to null.
	/// </summary>
	private MonoTimer _newGuyTimer = null;
	private string _token;
	/// <summary>
	/// Holds 0, 1 or 2 as chosen by UpdateDayNightIndexWithDateTime. Starting at 0 means a first
	/// update to 0 raises no event.
	/// </summary>
	public int DayNightIndex = 0;

	private GuildPlayerDto _selfGuildPlayer = null;
	private bool IsInEscort = false;
	private bool _isFistPayActivety = false;
	private bool _hasActivity = false;
	private bool _hasActivityReward = false;
	private NewGuyBenefitDto _newGuyBenefitDto = null;

	/// <summary>
	/// The constructor is private, so the static instance below is the only PlayerModel. It is
	/// built once, when the type is first used.
	/// </summary>
	private PlayerModel () {
		_isAutoHangUp = false;
	}

	private static readonly PlayerModel instance = new PlayerModel ();
	public static PlayerModel Instance {
		get { 
			return instance; 
		}
	}
	
	public string GetToken ()
	{
		return _token;
	}
	
	public void SetToken (string token)
	{
		_token = token;
	}
	
	//current user playerdto init
	public void UpdateDto (XYPlayerDto dto)
	{
		// _dto is assigned before any handler runs, so subscribers can already read the new data
		// through GetPlayer and the other accessors.
		_dto = dto;
		// Recomputes the day/night index from the current local time on every DTO load.
		// OnDayNightIndexChanged is raised only if the band actually changed.
		UpdateDayNightIndexWithDateTime (DateTime.UtcNow.ToLocalTime ());
		if (OnPlayerDtoInit != null) {
			OnPlayerDtoInit (dto);
		}
		if(OnWealthChanged != null){
			OnWealthChanged(_dto.wealth);
		}
	}
	
	public XYPlayerDto GetPlayer ()
	{
		return _dto;
	}
	public string GetPlayerId ()
	{
		return _dto.id;
	}
	public int GetPlayerGrade ()
	{
		return _dto.grade;
	}

	public WealthNotify GetWealth ()
	{
		return _dto.wealth;
	}

	public List<PlayerBuffNotify> GetBuffs ()
	{
		return _dto.buffs;
	}
	
	public void UpDateWealth (WealthNotify notify)
	{
		_dto.wealth = notify;
		if (OnWealthChanged != null) {
			OnWealthChanged (notify);
		}
	}

	/// <summary>
	/// Copies grade and exp, and looks up the ExpGrade row for the new grade in DataCache. It then
	/// raises OnPlayerDtoInit rather than OnPlayerUpgrade; UpdateGrade raises the upgrade
	/// notification separately.
	/// </summary>
	public void UpdateExp (PlayerExpNotify notify)
	{
		_dto.grade = notify.grade;
		ExpGrade expgrade = DataCache.getDtoByCls<ExpGrade> (notify.grade);
		_dto.expGrade = expgrade;
		_dto.exp = notify.exp;
		if (OnPlayerDtoInit != null) {
			OnPlayerDtoInit (_dto);
		}

	}	

	public void UpdateGrade()
	{
		if (OnPlayerUpgrade != null) {
			OnPlayerUpgrade(_dto);	
		}
	}
	
	public bool isVip ()
	{
		// A null vip object and a vipId of 0 or below both count as non-VIP.
		return (_dto.vip != null) && (_dto.vip.vipId > 0);
	}

	public VipDto GetVip ()
	{
		return _dto.vip;
	}

	public void UpdateVip (VipDto dto)
	{
		_dto.vip = dto;
		if(OnVipChanged != null){
			OnVipChanged(dto);
		}

		// Runs after the VIP subscribers are notified, passing false to ProxySignBoardModule.Open.
		ProxySignBoardModule.Open (false);
	}

	public void UpdateOtherPlayerVip (VipDto dto)
	{
		if(OnOtherPlayerVipChanged != null){
			OnOtherPlayerVipChanged (dto);
		}
	}
	
	//current user is join some guild
	public bool hasGuild ()
	{
		// A null or empty guildId both mean no guild.
		return !string.IsNullOrEmpty (_dto.guildId);
	}	
	public string getGuildId ()
	{
		return _dto.guildId;
	}

	public string getGuildName ()
	{
		return _dto.guildName;
	}
	/// <summary>
	/// Writes both guild fields without raising any notification.
	/// </summary>
	public void setGuildIdAndName (string guildId, string guildName)
	{
		_dto.guildId = guildId;
		_dto.guildName = guildName;
	}

	public void setSelfGuildPlayer (GuildPlayerDto dto)
	{
		this._selfGuildPlayer = dto;
	}
	
	public GuildPlayerDto getSelfGuildPlayer ()
	{
		return this._selfGuildPlayer;
	}

	public LineupDto getLineupDto ()
	{
		return _dto.lineupDto;
	}

	public void addLineupPet (SimpleLineupPetDto dto)
	{
		// The new entry carries a PetDto holding only the id. UpdatePetInfo later swaps such
		// placeholders for the full PetDto from PetCageModel.
		LineupPetDto lineupPetDto = new LineupPetDto ();
		lineupPetDto.petDto = new PetDto ();
		lineupPetDto.petDto.id = dto.id;
		lineupPetDto.position = dto.position;
		lineupPetDto.aiId = dto.aiId;
		if (dto.first) {
			_dto.lineupDto.first.Add (lineupPetDto);
		} else {
			// The bench list is created on demand here; the first-row list is used as is.
			if (_dto.lineupDto.bench == null) {
				_dto.lineupDto.bench = new List<LineupPetDto> ();
			}
			_dto.lineupDto.bench.Add (lineupPetDto);
		}
	}

	/// <summary>
	/// Replaces both lists by reference and raises OnLineupUpdate, unlike ResetPlayerLineupDto,
	/// which raises nothing.
	/// </summary>
	public void UpdateLineup (List<LineupPetDto> first, List<LineupPetDto> bench)
	{
		_dto.lineupDto.first = first;
		_dto.lineupDto.bench = bench;
		if (OnLineupUpdate != null) {
			OnLineupUpdate ();
		}
	}

	/// <summary>
	/// Each non-null petDto is re-fetched by id, so later reads see PetCageModel's current objects.
	/// If the cage has no pet with that id, GetPetDto's result replaces the entry as is.
	/// </summary>
	public void UpdatePetInfo ()
	{
		foreach (LineupPetDto lineupPetDto in _dto.lineupDto.first) {
			if (lineupPetDto.petDto == null) {
				continue;
			}
			lineupPetDto.petDto = GetPetDto (lineupPetDto.petDto.id);
		}
		foreach (LineupPetDto lineupPetDto in _dto.lineupDto.bench) {
			if (lineupPetDto.petDto == null) {
				continue;
			}
			lineupPetDto.petDto = GetPetDto (lineupPetDto.petDto.id);
		}
	}

	/// <summary>
	/// Searches the first row, then the bench. It removes at most one entry, the first whose pet id
	/// matches.
	/// </summary>
	public void RemovePetInfo (string petId)
	{
		LineupDto lineupDto = getLineupDto ();
		for (int i = 0; i < lineupDto.first.Count; i++) {
			if (lineupDto.first [i].petDto.id == petId) {
				lineupDto.first.RemoveAt (i);
				return;
			}
		}
		for (int i = 0; i < lineupDto.bench.Count; i++) {
			if (lineupDto.bench [i].petDto.id == petId) {
				lineupDto.bench.RemoveAt (i);
				return;
			}
		}
	}

	public bool isPetInBattleLine (string petId)
	{
		PetDto petDto = GetPetDtoInBattleLine (petId);
		if (petDto == null) {
			return false;
		}
		return true;
	}
	
	public bool isPetInBattleLineFirst (string petId)
	{
		foreach (LineupPetDto lineupPetDto in _dto.lineupDto.first) {
			if (lineupPetDto.petDto.id == petId) {
				return true;
			}
		}
		return false;
	}

	public bool isPetInBattleLineBench (string petId)
	{
		foreach (LineupPetDto lineupPetDto in _dto.lineupDto.bench) {
			if (lineupPetDto.petDto.id == petId) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The first row is searched before the bench; null is returned when neither list holds the id.
	/// </summary>
	public PetDto GetPetDtoInBattleLine (string petId)
	{
		foreach (LineupPetDto lineupPetDto in _dto.lineupDto.first) {
			if (lineupPetDto.petDto.id == petId) {
				return lineupPetDto.petDto;
			}
		}
		foreach (LineupPetDto lineupPetDto in _dto.lineupDto.bench) {
			if (lineupPetDto.petDto.id == petId) {
				return lineupPetDto.petDto;
			}
		}
		return null;
	}

	public LineupPetDto GetLineupPetDto (string petId)
	{
		foreach (LineupPetDto lineupPetDto in _dto.lineupDto.first) {
			if (lineupPetDto.petDto.id == petId) {
				return lineupPetDto;
			}
		}
		foreach (LineupPetDto lineupPetDto in _dto.lineupDto.bench) {
			if (lineupPetDto.petDto.id == petId) {
				return lineupPetDto;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Pets whose id appears in a non-empty addPetIds are skipped. When addPetIds is null or empty,
	/// every lineup pet gets experience.
	/// </summary>
	public void AddPetExp (int exp, List<string> addPetIds)
	{
		for (int i = 0; i < _dto.lineupDto.first.Count; i++) {
			PetDto petDto = _dto.lineupDto.first [i].petDto;
			if(addPetIds != null && addPetIds.Count > 0)
			{
				if(addPetIds.IndexOf(petDto.id) == -1)
				{
					PetCageModel.Instance.AddPetExp (petDto.id, exp);
				}
			}
			else
			{
				PetCageModel.Instance.AddPetExp (petDto.id, exp);
			}
		}
		// Bench pets get a scaled share. If config 1047 returned 3000, the ratio is 0.3, and exp
		// 100 gives (int)(100 * 0.3) = 30.
		for(int i = 0; i < _dto.lineupDto.bench.Count; i++)
		{
			float ratio = AppUtils.GetStaticConfigValue(1047,0)/10000f;
			PetDto guardPetDto = _dto.lineupDto.bench[i].petDto;
			if(addPetIds != null && addPetIds.Count > 0)
			{
				if(addPetIds.IndexOf(guardPetDto.id) == -1)
				{
					PetCageModel.Instance.AddPetExp (guardPetDto.id, (int)(exp * ratio));
				}
			}
			else
			{
				PetCageModel.Instance.AddPetExp (guardPetDto.id, (int)(exp * ratio));
			}
		}
	}

	public PetDto GetPetDto(string petId) {
		return PetCageModel.Instance.GetPetDto (petId);
	}

	/// <summary>
	/// 玩家姓名列表
	/// 第一个-玩家自己  以后的-宠物(相机永远对着第一个名字）
	/// </summary>
	private List<GameObject> playerNamesMarkList = new List<GameObject> ();
	
	/// <summary>
	/// Appends only. The first mark added is the player's own, so calls must come in that order.
	/// </summary>
	public void SetPlayerNameMark (GameObject nameObj)
	{
	
		playerNamesMarkList.Add (nameObj);
	}
	
	
	
	public List<GameObject> GetPlayerNamesMarkList ()
	{
		return playerNamesMarkList;
	}
	#region InEscort
	//use for n pet acquirement
	public bool InEscort{
		get {
			return IsInEscort;
		}
		set {
			this.IsInEscort = value;
		}
	}
	
	#endregion
	#region DayNight
	public void UpdateDayNight (bool night)
	{
		_dto.night = night;
		if (OnDayNightChanged != null) {
			OnDayNightChanged (night);
		}
	}
	/// <summary>
	/// Bands by local hour: 7–17 gives 0, 18–19 gives 1, and 0–6 or 20–23 gives 2. For example,
	/// 18:30 has Hour 18 and gives 1, while 06:59 has Hour 6 and gives 2.
	/// </summary>
	public void UpdateDayNightIndexWithDateTime (DateTime dt)
	{
		if (dt.Hour > 6 && dt.Hour <= 17) {
			Instance.UpdateDayNightIndex (0);
		} else if (dt.Hour > 17 && dt.Hour <= 19) {
			Instance.UpdateDayNightIndex (1);
		} else {
			Instance.UpdateDayNightIndex (2);
		}
	}
	public void UpdateDayNightIndex (int index)
	{
		// Only a real change stores the index and notifies, so repeated calls within the same band
		// are silent.
		if (DayNightIndex != index) {
			DayNightIndex = index;
			if(OnDayNightIndexChanged != null){
				OnDayNightIndexChanged(index);
			}
		}
	}
	#endregion
	
	#region activity
	//充值活动
	public bool isDeposit ()
	{
		return _dto.deposit > 0; //大于0 表示此用户充过了   
	}

	/// <summary>
	/// Copies both totals from the notification. isDeposit then reports a deposit once depositTotal
	/// is above 0.
	/// </summary>
	public void setDeposit (DepositNotify deposit)
	{
		_dto.deposit = deposit.depositTotal;
		_dto.newDepositTotal = deposit.newDepositTotal;
	}
	//活动
	public void upDateActivity ()
	{
		// Sends no loading text (string.Empty); OnActivityInfo handles the response.
		ServiceRequestAction.requestServer (ActivityService.enter (), string.Empty, OnActivityInfo);
	}

	private void OnActivityInfo (GeneralResponse e)
	{
		// All three flags are reset before the scan, so each flag ends up reflecting only this
		// response.
		ActivityListDto dto = e as ActivityListDto;
		_isFistPayActivety = false;

		_hasActivity = false;
		_hasActivityReward = false;
		for (int i = 0; i < dto.activities.Count; i++) {

			// An entry with logicId 1 sets the first-pay flag straight away, true unless its first
			// reward has receiveState 2. If no such entry exists, the flag stays false and
			// OnFistPayActivety is not raised for this response.
			if (dto.activities [i].logicId == 1) {//首冲
				ActivityDto act = dto.activities [i];
				if (act.rewardItemDto != null && act.rewardItemDto.Count > 0) {
					setFistPayActivety (!(act.rewardItemDto [0].receiveState == 2));
				}
			} else {
				_hasActivity = true;
				if (dto.activities [i].rewardItemDto != null && dto.activities [i].rewardItemDto.Count > 0 && dto.activities [i].rewardItemDto [0].receiveState == 1) {//1表示可领取
					_hasActivityReward = true;
				}
			}
		}
		// Every other entry is folded into the two aggregate flags, and these are published once,
		// after the loop.
		setActivety (_hasActivity);
		setActivetyReward (_hasActivityReward);
	}

	public bool IsFistPayActivety ()
	{
		return _isFistPayActivety;
	}

	public void setFistPayActivety (bool b)
	{
		_isFistPayActivety = b;
		if (OnFistPayActivety != null) {
			OnFistPayActivety ();
		}
	}

	public bool HasActivety ()
	{
		return _hasActivity;
	}

	public void setActivety (bool b)
	{
		_hasActivity = b;
		if (OnHasActivety != null) {
			OnHasActivety ();
		}
	}

	public bool HasActivetyReward ()
	{
		return _hasActivityReward;
	}

	public void setActivetyReward (bool b)
	{
		_hasActivityReward = b;
		if (OnHasActivetyReward != null) {
			OnHasActivetyReward ();
		}
	}

	//新手福利
	public void upDateNewGuy ()
	{
		// The response is stored in _newGuyBenefitDto, then passed through setNewGuyBenefitDto,
		// which stores it again and decides about the timer.
		ServiceRequestAction.requestServer (NewGuyService.myNewGuyBenefit (), string.Empty, delegate(GeneralResponse e) {
			setNewGuyBenefitDto (_newGuyBenefitDto = e as NewGuyBenefitDto);
		});
	}

	public void setNewGuyBenefitDto (NewGuyBenefitDto dto)
	{

		_newGuyBenefitDto = dto;

		// OnNewGuy fires in both branches. Only a positive remainTime starts the per-second
		// countdown, and a countdown already running is left as is.
		if (_newGuyBenefitDto != null && _newGuyBenefitDto.remainTime > 0) {
			if (OnNewGuy != null) {
				OnNewGuy ();
			}
			startNewGuyTimer ();
		} else {
			if (OnNewGuy != null) {
				OnNewGuy ();
			}
		}
	}

	public NewGuyBenefitDto getNewGuyBenefitDto ()
	{
		return _newGuyBenefitDto;
	}

	private void startNewGuyTimer ()
	{
		// Creates, sets up and plays the timer only when none exists, so repeated calls never
		// stack handlers.
		if (_newGuyTimer == null) {
			_newGuyTimer = TimerManager.GetTimer ("NewGuy");
			_newGuyTimer.Setup2Time (1, this.onNewGuyTimer);
			_newGuyTimer.Play ();
		}
	}

	private void stopNewGuyTimer ()
	{
		if (_newGuyTimer != null) {
			_newGuyTimer.Stop ();
			_newGuyTimer.RemoveHandler (this.onNewGuyTimer);
			TimerManager.RemoveTimer (_newGuyTimer);
			_newGuyTimer = null;
		}
	}

	public void onNewGuyTimer ()
	{
		// Each tick lowers the three counters by 1 and clamps them at 0. For example, remainTime 1
		// becomes 0 on the next tick, which stops the timer and notifies.
		if (_newGuyBenefitDto != null) {
			_newGuyBenefitDto.remainTime -= 1;
			_newGuyBenefitDto.pointCd -= 1;
			_newGuyBenefitDto.goldCd -= 1;
			if (_newGuyBenefitDto.remainTime < 0) {
				_newGuyBenefitDto.remainTime = 0;
			}
			if (_newGuyBenefitDto.pointCd < 0) {
				_newGuyBenefitDto.pointCd = 0;
			}
			if (_newGuyBenefitDto.goldCd < 0) {
				_newGuyBenefitDto.goldCd = 0;
			}
		
			// Reaching 0 stops the timer before notifying. Otherwise, since && binds tighter than
			// ||, OnNewGuy fires when the point cooldown is 0 with remainPointTimes above 0, or
			// when the gold cooldown is 0 with goldTimes not above maxGoldTimes. Because the
			// cooldowns are clamped, the notification repeats on every tick while either condition
			// holds.
			if (_newGuyBenefitDto.remainTime == 0) {
				stopNewGuyTimer ();
				if (OnNewGuy != null) {
					OnNewGuy ();
				}

			} else if (_newGuyBenefitDto.pointCd == 0 && _newGuyBenefitDto.remainPointTimes > 0 || _newGuyBenefitDto.goldCd == 0 && _newGuyBenefitDto.goldTimes <= _newGuyBenefitDto.maxGoldTimes) {
				if (OnNewGuy != null) {
					OnNewGuy ();
				}
			}
		}


	}

	#endregion

	//设置界面
	public PlayerConfigDto getPlayerConfigDto ()
	{
		return _dto.configDto;
	}
	/// <summary>
	/// Notifies subscribers first, then renames the world model's cached entry (if present) and the
	/// local friends list.
	/// </summary>
	public void UpdatePlayerName (string _playerId, string _newNickName)
	{
		if (OnPlayerChangeName != null) {
			OnPlayerChangeName (_playerId, _newNickName);
		}
		SimpleXYPlayerDto player = WorldManager.Instance.getWorldModel ().GetSimpleXYPlayerDto (_playerId);
		if (player != null) {
			player.nickname = _newNickName;
		}
		FriendModel.Instance.ChangeFriendsNameInLocal (_playerId, _newNickName);
	}
	//称号
	public void ChangeTitleDelegate (string _playerId,Title _title,int _type)
	{
		// Only relays the title change to subscribers; the cached data is updated by
		// UpdatePlayerTitle.
		if (OnPlayerChangeTitle != null) {
			OnPlayerChangeTitle (_playerId, _title, _type);
		}
	}
	/// <summary>
	/// Does nothing when the world model has no entry for the player. If the entry has no title
	/// equipped, it is given _title. For the local player, _dto is given it too; type 1 then
	/// records the id in both lists, and type 3 clears both equipped titles again. When a title is
	/// already equipped, only the local player is handled, and type 2 changes nothing.
	/// </summary>
	public void UpdatePlayerTitle (string _playerId, Title _title, int _type)
	{
		//type -> 1 授予称号 2 每天更新称号 3 删除称号
		SimpleXYPlayerDto player = WorldManager.Instance.getWorldModel ().GetSimpleXYPlayerDto (_playerId);
		if (player != null) {
			if (player.titleId == 0) {
				player.titleId = _title.id;
				player.title = _title;
				
				if (_playerId == _dto.id) {
					_dto.titleId = _title.id;
					_dto.title = _title;
					
					if (_type == 1) {
						//内存里面保存称号
						player.titleIds.Add (_title.id);
						_dto.titleIds.Add (_title.id);
					} else if (_type == 3) {
						//内存里面删除称号
						_dto.titleId = 0;
						_dto.title = null;
						player.titleId = 0;
						player.title = null;
					}
				}
			} else {
				//修改称号
				if (_playerId == _dto.id) {
					// When a title is already equipped, granting a title id already in the player's
					// list ends processing, so it is never added twice.
					if (_type == 1 && player.titleIds.IndexOf (_title.id) != -1) {
						return;
					}
					if (_type == 1) {
						//内存里面保存称号
						player.titleIds.Add (_title.id);
						_dto.titleIds.Add (_title.id);
					} else if (_type == 3) {
						//内存里面删除称号
						_dto.titleId = 0;
						_dto.title = null;
						player.titleId = 0;
						player.title = null;
					}
				}
			}
			return;
		}
	}
	
	public void DelteGuildTitle ()
	{
		// Walks backwards so that RemoveAt does not shift an unvisited index. Titles missing from
		// DataCache are kept.
		for (int i = _dto.titleIds.Count - 1; i >= 0; i--) {
			Title title = DataCache.getDtoByCls<Title> (_dto.titleIds [i]);
			if (title != null) {
				//1:system 2:guild 3:marriage
				if (title.titleType == 2) {
					SimpleXYPlayerDto player = WorldManager.Instance.getWorldModel ().GetSimpleXYPlayerDto (Instance.GetPlayerId ());
					if (player != null) {
						if (player.titleIds.IndexOf (_dto.titleIds [i]) != -1) {
							player.titleIds.Remove (_dto.titleIds [i]);
							player.titleId = 0;
						}
					}
					_dto.titleIds.RemoveAt (i);
				}
			}
		}
		// Also unequips the local title id if it belongs to type 2. The world entry's titleId was
		// reset above only if its own list held a removed id.
		Title Ptitle = DataCache.getDtoByCls<Title> (_dto.titleId);
		if (Ptitle != null && Ptitle.titleType == 2) {
			_dto.titleId = 0;
		}
	}
	
	//是否是挂机状态
	private bool _isAutoHangUp;
	/// <summary>
	/// Besides notifying, this sets battle AI management and the hero mark under the key
	/// "autoHangUp" to the same value.
	/// </summary>
	public void CallBackPlayerAutoHangUp (bool isShow)
	{
		if (OnPlayerAutoHangUp != null) {
			OnPlayerAutoHangUp (isShow);
		}
		BattleController.isAIManagement = isShow;
		MissionGuidePathFinder.Instance.ShowHeroMark (isShow, "autoHangUp");
	}
	public GameObject heroTopSprite{
		get;
		set;
	}
	//获取剩余挂机次数
	public string GetLastAutoGameTimes ()
	{
		// A negative gameOnHookTime is treated as no limit. Otherwise remaining = limit − used,
		// clamped at 0: limit 5 with 2 used gives "3", and 7 used gives "0".
		if (_dto.vip.vip.gameOnHookTime < 0) {
			return I18nMessagesManager.gettext ("无限");
		}
		int last = _dto.vip.vip.gameOnHookTime - _dto.gameOnHookDto.lastAutoGameTimes;
		return (last < 0 ? 0 : last).ToString ();
	}
	
	public bool hasAutoGameTimes ()
	{
		if (_dto.vip.vip.gameOnHookTime < 0) {
			return true;//此VIP挂机没有次数限制
		}
		return _dto.gameOnHookDto.lastAutoGameTimes < _dto.vip.vip.gameOnHookTime;
	}
	
	public bool IsAutoHangUp ()
	{
		return _isAutoHangUp;
	}
	//检查是否处于挂机状态
	public bool CheckAutoHangUp ()
	{
		// Callers can use this as a guard. A true result comes with a red tip already shown.
		if (_isAutoHangUp) {
			TipManager.AddRedTip (I18nMessagesManager.gettext ("挂机状态不能进行该操作,请您停止挂机后在尝试"));
		}
		return _isAutoHangUp;
	}
	/// <summary>
	/// The server is sent startOnHook only when not already running, and stopOnHook only when
	/// currently running. This keeps repeated calls from resending the same request.
	/// </summary>
	public void SetAutoHangUp (bool isAuto)
	{
		if (isAuto) {
			// With no uses left, hang-up is stopped and a confirm window shows the used count. Its
			// button opens the VIP module with -40.
			if (!hasAutoGameTimes ()) {//挂机次数已经使用完毕了
				if (_isAutoHangUp) {//挂机状态中，那么停止挂机
					ServiceRequestAction.requestServer (GameOnHookService.stopOnHook (), string.Empty);
				}
				
				StopAutoHangUp ();
				
				string str = AppUtils.toText ("今日已使用挂机功能{}次，剩余次数不足，提升vip等级可获得更多次数", this._dto.gameOnHookDto.lastAutoGameTimes.ToString ());
				WindowManager.openConfirmWindowUserDefault (str, I18nMessagesManager.gettext ("查看特权"), delegate() {
					ProxyVipModule.Open (-40);
				});
			} else {
				// The start request is sent before the scene check below. That is why the branch
				// without random encounters sends stopOnHook again.
				if (!_isAutoHangUp) {
					ServiceRequestAction.requestServer (GameOnHookService.startOnHook (), string.Empty);
				}
				// Scene type 3 always starts. Other scenes start only if the map has random
				// encounter entries; otherwise a tip is shown, the server is told to stop and the
				// start is abandoned.
				if (WorldManager.Instance.getWorldModel ().GetSceneDto ().sceneMap.sceneType == 3) {
					PlayAutoHangUp ();
					CopyModel.Instance.FindDoubleNpcWhenIsAutoHangUp ();
				}else{
					if(WorldManager.Instance.getWorldModel().GetMapInfo().randomTollgateInfo == null || WorldManager.Instance.getWorldModel().GetMapInfo().randomTollgateInfo.Count == 0)
					{
						TipManager.AddRedTip(I18nMessagesManager.gettext("该场景没有妖灵出没"));
						ServiceRequestAction.requestServer (GameOnHookService.stopOnHook (), string.Empty);
						StopAutoHangUp();
						return;
					}
					PlayAutoHangUp ();
				}
			}
			
		} else {
			if (_isAutoHangUp) {
				ServiceRequestAction.requestServer (GameOnHookService.stopOnHook (), string.Empty);
			}
			StopAutoHangUp ();
		}
	
	}
	
	
	/// <summary>
	/// Hides the guide and joystick, then sets the flag before the callback so subscribers read
	/// IsAutoHangUp as true.
	/// </summary>
	private void PlayAutoHangUp ()
	{
		GuideManager.Instance.HideGuide ();
		UIManager.Instance.HideJoystick ();
		_isAutoHangUp = true;
		CallBackPlayerAutoHangUp(_isAutoHangUp);
	}
	
	/// <summary>
	/// Sets the flag and battle AI management directly. It does not raise OnPlayerAutoHangUp or
	/// change the hero mark, then updates the copy's pet count.
	/// </summary>
	private void PlayerAutoHangUpInCopy ()
	{
		GuideManager.Instance.HideGuide ();
		UIManager.Instance.HideJoystick ();
		_isAutoHangUp = true;
		BattleController.isAIManagement = _isAutoHangUp;
		CopyModel.Instance.UpdatePetCount ();
	}

	/// <summary>
	/// Only raises the pause notification while hang-up is on; _isAutoHangUp itself is left
	/// unchanged.
	/// </summary>
	public void PauseAutoHangUp()
	{
		if (_isAutoHangUp) 
		{
            if (OnPlayerPauseAutoHangUp != null)
            {
                OnPlayerPauseAutoHangUp();
            }
		};
	}
	
	/// <summary>
	/// The joystick, NPC triggers and guide check are restored in world UI mode even if hang-up was
	/// already off.
	/// </summary>
	private void StopAutoHangUp ()
	{
		if (UIManager.Instance.UIMode == UIMode.WorldUIMode) {
			UIManager.Instance.ShowJoystick ();
			NpcView.EnableTrigger = true;
			GuideManager.Instance.CheckGuide ();
		}
		// The callback fires only on the true-to-false transition, so repeated stops notify once.
		if (_isAutoHangUp == true) {
			_isAutoHangUp = false;//取消挂机
			CallBackPlayerAutoHangUp(_isAutoHangUp);
		};
	}

	/// <summary>
	/// Sets the flag alone, with no server request, UI change or notification.
	/// </summary>
	public void SetAutoHangUpActive(bool b)
	{
		_isAutoHangUp = b;
	}

	/// <summary>
	/// Replaces every entry with the same part, since the loop does not break, and appends only
	/// when none matched. Putting on a second item for a part already worn swaps it in place rather
	/// than adding another entry.
	/// </summary>
	public void UpdatePlayerDressDtoWhenDressOn(DressDto dressDto_)
	{
		if (_dto.dress.dress.Count > 0)
		{
			bool replaced = false;
			for (int t = 0; t < _dto.dress.dress.Count; t ++) 
			{
				if(dressDto_.part == _dto.dress.dress[t].part)
				{
					_dto.dress.dress[t] = dressDto_;
					replaced = true;
				}
			}
			if(!replaced)
			{
				_dto.dress.dress.Add(dressDto_);
			}
		}else{
			_dto.dress.dress.Add(dressDto_);
		}
	}

	public void UpdatePlayerDressDtoWhenDressOff(DressDto dressDto_)
	{
		// Scans from the end and removes only the last entry whose part matches.
		for(int t = _dto.dress.dress.Count ; t > 0 ; t--)
		{
			if(dressDto_.part == _dto.dress.dress[t - 1].part)
			{
				_dto.dress.dress.RemoveAt(t - 1);
				break;
			}
		}
	}

	public void ResetPlayerDress()
	{
		// Re-applies the stored dress list and gender to the hero's player object found through
		// the world view.
		AppUtils.PlayerChangeClothAtGameStart (WorldManager.Instance.GetWorldView().GetHeroView().GetComponent<PlayerView>().GetPlayerObject(), _dto.dress, _dto.gender);
	}

	//下载按钮（界面下载按钮将缺省再下载提示）
	public void UpdateDownLoadBtnInMianUI()
	{
		if(OnShowOrHideDownLoadBtnCallBack != null)
		{
			OnShowOrHideDownLoadBtnCallBack();
		}
	}

	//聚宝盆
	public void UpdateCornucopia(CallbackDelegateVoid updateFinishCallBack = null)
	{
		// The optional callback runs only after SetCornucopiaDto has updated all dependent state.
		ServiceRequestAction.requestServer (CornucopiaService.meCornucopia (), I18nMessagesManager.gettext ("更新聚宝盆信息"), delegate(GeneralResponse e){
			SetCornucopiaDto(e as PlayerCornucopiaDto);
            if (updateFinishCallBack != null)
            {
                updateFinishCallBack();
            }
		});
	}

    public delegate void CallbackDelegateVoid();

	private PlayerCornucopiaDto _playerCornucopiaDto = null;
	/// <summary>
	/// A null DTO is stored but nothing else happens. A non-null one updates the timer, the
	/// purchase and rebate flags and then the button callback, in that order.
	/// </summary>
	public void SetCornucopiaDto(PlayerCornucopiaDto dto)
	{
		this._playerCornucopiaDto = dto;

		if (_playerCornucopiaDto != null) 
		{
			SetCorRemainTimer();

			ProxyJuBaoPotModule.isbuy = isBuyCornucopia();

			ProxyJuBaoPotModule.hasRebate = HasRebateItem();

			if(OnShowOrHideJuBaoBtnCallBack != null)
			{
				OnShowOrHideJuBaoBtnCallBack();
			}
		}
	}

	public PlayerCornucopiaDto GetPlayerCornucopiaDto()
	{
		return _playerCornucopiaDto;
	}

	/// <summary>
	/// Returns the first body entry with the given id, or null.
	/// </summary>
	public PlayerCornucopiaBodyDto GetPlayerCornucopiaBodyDto(int id)
	{
		foreach(PlayerCornucopiaBodyDto playerCornucopiaBodyDto in _playerCornucopiaDto.bodyDto)
		{
			if(playerCornucopiaBodyDto.id == id)
			{
				return playerCornucopiaBodyDto;
			}
		}

		return null;
	}

	private void SetCorRemainTimer()
	{
		long res = 0;
		// If GetStaticConfigValue(1341, 3) yields 3, the window is 3 × 86,400,000 = 259,200,000
		// ms.
		long dev = AppUtils.GetStaticConfigValue (1341, 3) * 1000L * 60 * 60 * 24;
		long dividend = _playerCornucopiaDto.createPLayerTimes;
		// createPLayerTimes is subtracted directly, so it is taken in milliseconds. With
		// 59,200,000 the remainder is 200,000,000 ms, and any result of 0 or less marks the
		// cornucopia overdue.
		res = dev - dividend;
		if(res > 0)
		{
			ProxyJuBaoPotModule.overdue = false;
			if(CoolDownManager.Instance.IsCoolDownExist(I18nMessagesManager.gettext("CorRemainTimer")))
			{
				CoolDownManager.Instance.ResetCoolDownTime(I18nMessagesManager.gettext("CorRemainTimer"), res);
			}else{
				// When the cooldown finishes, UpdateCornucopia refetches the data, and that run
				// reaches this method again.
				CoolDownManager.Instance.SetupCoolDown(I18nMessagesManager.gettext("CorRemainTimer"), res,null, () => UpdateCornucopia());
			}
		}else{
			ProxyJuBaoPotModule.overdue = true;
		}
	}

	public bool isBuyCornucopia()
	{
		if (_playerCornucopiaDto.bodyDto.Count > 0) {
			return true;
		}
		return false;
	}

	//是否有可返利
	public bool HasRebateItem()
	{
		bool isHasRebateItem = false;
		// The result is the smallest id among bodies that have rewards, starting from 100. Ids 5
		// and 2 with rewards give 2; no rewarded body leaves 100.
		int minLimitRebateLevel = 100;

		if (this._playerCornucopiaDto != null && this._playerCornucopiaDto.bodyDto.Count > 0)
		{
			foreach(PlayerCornucopiaBodyDto playerCornucopiaBodyDto in _playerCornucopiaDto.bodyDto)
			{
				if(playerCornucopiaBodyDto.rewards.Count > 0)
				{
					isHasRebateItem = true;
					if(playerCornucopiaBodyDto.id < minLimitRebateLevel)
					{
						minLimitRebateLevel = playerCornucopiaBodyDto.id;
					}
				}
			}
		}
		// Written even when no rebate exists, so the module always holds the latest computed
		// level.
		ProxyJuBaoPotModule.rebateLevel = minLimitRebateLevel;
		return isHasRebateItem;
	}

	/// <summary>
	/// Swaps the whole lineup without raising OnLineupUpdate.
	/// </summary>
	public void ResetPlayerLineupDto(LineupDto lineDto_)
	{
		_dto.lineupDto = lineDto_;
	}

	public void CallBackWhenInitUserData()
	{
		if (_onCallBackInitUserData != null) {
			_onCallBackInitUserData();
		}
	}


	//帮派战排行榜
	public void upDateGuildBattleRank ()
	{
		// GuildBattleModel's button notification is raised only for a non-null, non-empty item
		// list; otherwise nothing happens.
		ServiceRequestAction.requestServer (GuildBattleService.guildRankList (), I18nMessagesManager.gettext ("帮会排行"), delegate(GeneralResponse e) {
			DataList dataList = e as DataList;
			if (dataList != null && dataList.items != null && dataList.items.Count > 0) {
				if (GuildBattleModel.Instance.OnShowGuildBattleRankBtn != null) {
					GuildBattleModel.Instance.OnShowGuildBattleRankBtn ();
				}
			}
		});
	}
}
