/*
 * Holds the challenge lobby data and drives the challenge red dot and a cooldown timer. As with
 * the other models, GetDataByService requests the lobby and advances the chain on success, on
 * failure, or when the feature is locked. JugdeChallTimeAndCount judges a successful response. If
 * attempts remain and there is no cooldown, the mark is set. If attempts remain and a cooldown is
 * running, a CoolDownManager task is started, and its finish checks the attempts again.
 * UpdateChallengeRemainCount and UpdateChallengeLobby adjust the cached lobby after play without
 * sending another request.
 */
using com.obrevel.xy.modules.challenge.dto;
using com.obrevel.xy.services;

public class ChallengeUIInfoModel: BaseUIInfo
{
	/// <summary>
	/// Key of this model's only cooldown task in CoolDownManager; SetTime and ClearData both depend
	/// on it.
	/// </summary>
	private const string challengestr = "ChanllengeUIInfoModel";

	public CallBackGetData _callBackGetDataFinish;
	
	public CallBackTipMarkState _callBackTipMarkState;
	
	public CallBackUpdateTime _callBackUpdateTime;
	
	private ChallengeLobby _challengeLobby; // 玩家乾坤斗阵次数
	
	private bool _showTipMark;

	private bool _needToServiceNext = true;
	
	public delegate void CallBackGetData (ChallengeLobby challengeLobby);
	
	public delegate void CallBackTipMarkState (bool b);
	
	public delegate void CallBackUpdateTime (long time);

    #region >>单列
	
	private static readonly ChallengeUIInfoModel instance = new ChallengeUIInfoModel ();

	public static ChallengeUIInfoModel Instance {
		get {
			return instance;
		}
	}
   #endregion<< 
	
	public override void GetDataByService (CallBackServiceFinish callBack)
	{
		base.GetDataByService (callBack);
		_needToServiceNext = true;
		SendRequestToService (true, null, false);
	}
	
	public void SendRequestToService (bool needToServiceNext = true, CallBackGetData callbackGetData = null, bool showTip = true)
	{
		if (!FunctionPermissionConst.challenge (showTip)) {
			if (needToServiceNext) {
				CallBackWhenSerivceFinish ();		
			}
			
			return;	
		}
			
		// OnEnterSuccess and OnEnterFail read these settings when the answer arrives, and a newer
		// request overwrites them.
		_needToServiceNext = needToServiceNext;		
		_callBackGetDataFinish = callbackGetData;
		
		ServiceRequestAction.requestServer (
			ChallengeService.enter (), I18nMessagesManager.gettext ("进入乾坤斗阵..."),
			OnEnterSuccess,
			OnEnterFail);
	}

	private void OnEnterSuccess (cn.gecko.broadcast.GeneralResponse e)
	{
		_challengeLobby = e as ChallengeLobby;
		// The mark is judged before the callbacks, so listeners already see the updated state.
		JugdeChallTimeAndCount ();
		
		if (_needToServiceNext) {
			CallBackWhenSerivceFinish ();		
		}
		
		if (_callBackGetDataFinish != null) {
			_callBackGetDataFinish (_challengeLobby);
		}
	}
	
	public void JugdeChallTimeAndCount ()
	{
		if (_challengeLobby == null) {
			showTipMark = false;
			return;
		}
		if (_challengeLobby.challengeInfo == null) {
			showTipMark = false;
			return;
		}
		
		// 剩余挑战次数大于0
		if (_challengeLobby.challengeInfo.remainCount > 0) {
			// coolTime is multiplied by 1000 before it is passed on, so a coolTime of 30 gives
			// 30000. The mark stays off until WhenFinish runs.
			if (_challengeLobby.challengeInfo.coolTime > 0) {
				SetTime (_challengeLobby.challengeInfo.coolTime * 1000);		
				showTipMark = false;
			} else {
				showTipMark = true;
			}
		} else {
			showTipMark = false;
		}
	}
	
	/// <summary>
	/// Lets a screen start the cooldown with its own value, which is not scaled, and receive ticks
	/// through the callback. The mark is cleared.
	/// </summary>
	public void BeginSetupTime (long time, CallBackUpdateTime callBackUpdateTime = null)
	{	
		_callBackUpdateTime = callBackUpdateTime;
				
		SetTime (time);
		
		showTipMark = false;
	}
	
	/// <summary>
	/// Resets the running task under the key if one exists and otherwise creates one, so only one
	/// challenge cooldown is kept.
	/// </summary>
	private void SetTime (long time)
	{	
		if (CoolDownManager.Instance.IsCoolDownExist (challengestr)) {
			CoolDownManager.Instance.ResetCoolDownTime (challengestr, time);
		} else {
			CoolDownManager.Instance.SetupCoolDown (
				challengestr, time,
				new CoolDownManager.CoolDownTask.OnUpdate (UpdateTime),
				new CoolDownManager.CoolDownTask.OnFinished (WhenFinish));
		}					
	}

	private void UpdateTime (long time)
	{
		if (_callBackUpdateTime != null) {
			_callBackUpdateTime (time);
		}
	}
	
	/// <summary>
	/// When the cooldown ends, the mark is set only if attempts remain. Without lobby data, nothing
	/// changes.
	/// </summary>
	private void WhenFinish ()
	{
		if (_challengeLobby == null) {
			return;	
		}
		
		if (_challengeLobby.challengeInfo.remainCount > 0) {
			showTipMark = true;		
		} else {
			showTipMark = false;
		}
	}	
	
	private void OnEnterFail (cn.gecko.broadcast.GeneralResponse e)
	{
		if (_needToServiceNext) {
			CallBackWhenSerivceFinish ();		
		}
	}

	public bool showTipMark {
		get { return _showTipMark;} 
		set {
			_showTipMark = value;
			// 设置按钮红点提示状态
			BaseUIInfoManager.Instance.SetChallengeState (_showTipMark);
			
			if (_callBackTipMarkState != null) {
				_callBackTipMarkState (_showTipMark);
			}
		}
	}
	
	public ChallengeLobby GetChallengeDto ()
	{
		return _challengeLobby;
	}
	
	/// <summary>
	/// 乾坤斗阵挑战后更新大厅信息
	/// </summary>	
	public void UpdateChallengeLobby (ChallengeLobby dto)
	{
		_challengeLobby = dto;	
	}
	
	/// <summary>
	/// 更新剩余挑战次数
	/// </summary>
	/// <param name="addOrDel">true增加一次，false减少一次</param>
	public void UpdateChallengeRemainCount (bool addOrDel)
	{
		// A decrement also sets coolTime for non-VIP players, taken from challengeCd of the Vip
		// entry under key 0. Only the cached value changes; no timer is started here.
		if (_challengeLobby == null) {
			return;		
		}
				
		if (addOrDel) {					
			_challengeLobby.challengeInfo.remainCount++;
		} else {
			_challengeLobby.challengeInfo.remainCount--;
			// vip不进行重置
			if (!PlayerModel.Instance.isVip ()) {
				var dicVip = DataCache.getDicByCls<com.obrevel.xy.modules.player.data.Vip> ();
				// 更新冷却时间
				if (dicVip.Count > 0 && _challengeLobby != null) {
					_challengeLobby.challengeInfo.coolTime = dicVip [0].challengeCd;
				}
			}
		}
	}	

	public override void ClearData ()
	{						
		_challengeLobby = null;	
		_callBackUpdateTime = null;
		_callBackGetDataFinish = null;
		_callBackServiceFinish = null;	
		
		// 改变大厅快捷按钮红点标识状态
		showTipMark = false;
						
		// The task is cancelled so no tick or finish callback runs against the cleared model.
		CoolDownManager.Instance.CancelCoolDown (challengestr);
	}	
}
