/*
 * Holds the pet draw data and drives the pet draw red dot from the number of free normal draws,
 * with a cooldown timer that can set the mark again. It joins BaseUIInfoManager's load chain, but
 * its permission check is liangYiMen, always called with false, and its request is given only a
 * success handler. While loaded data shows zero free draws, the showTipMark setter turns any value
 * into false. So WhenFinish and other callers can only turn the mark on when draws remain or when
 * no data is loaded.
 */
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.services;
using cn.gecko.broadcast;

public class PetDrawExUIInfoModel : BaseUIInfo
{
	private const string petDrawStr = "PetDrawStrUIInfoModel";
	
	private PlayerPetDrawDto _playerPetDrawDto; // 玩家灵虎抽将数据
	
	public CallBackGetData _callBackGetDataFinish;
	
	public CallBackTipMarkState _callBackTipMarkState;
	
	public CallBackUpdateTime _callBackUpdateTime;
	
	private bool _showTipMark;

	private bool _needToServiceNext = true;

	public delegate void CallBackGetData (PlayerPetDrawDto playerPetDrawDto);
	
	public delegate void CallBackTipMarkState (bool b);
	
	public delegate void CallBackUpdateTime (long time);
							
	#region  单列
	
	private static readonly PetDrawExUIInfoModel instance = new PetDrawExUIInfoModel ();

	public static PetDrawExUIInfoModel Instance {
		get {
			return instance;
		}
	}
	#endregion<<
	
	public override void GetDataByService (CallBackServiceFinish callBack)
	{
		base.GetDataByService (callBack);
		_needToServiceNext = true;
		SendRequestToService (true);
	}
	
	public PlayerPetDrawDto GetPlayerPetDrawDto ()
	{
		return _playerPetDrawDto;
	}

	/// <summary>
	/// Unlike the other models, there is no showTip parameter, since the check always passes false.
	/// </summary>
	public void SendRequestToService (bool needToServiceNext = true, CallBackGetData callbackGetData = null)
	{
		if (!FunctionPermissionConst.liangYiMen (false)) {
			if (needToServiceNext) {
				CallBackWhenSerivceFinish ();		
			}
			
			return;			
		} 
		
		_needToServiceNext = needToServiceNext;
		_callBackGetDataFinish = callbackGetData;
		
		ServiceRequestAction.requestServer (
			PetDrawService.enter (), "gettingPetDraw...",
			OnEnterSuccess);
	}
	
	private void OnEnterSuccess (GeneralResponse e)
	{
		_playerPetDrawDto = e as PlayerPetDrawDto;
		JugdePetDrawFreeTime ();
		
		if (_needToServiceNext) {
			CallBackWhenSerivceFinish ();		
		}
		
		if (_callBackGetDataFinish != null) {
			_callBackGetDataFinish (_playerPetDrawDto);
		}
	}
	
	public void JugdePetDrawFreeTime ()
	{
		if (_playerPetDrawDto == null) {
			showTipMark = false;
			return;	
		}
		// 免费抽将时间不为0
		if (_playerPetDrawDto.normalRemainFreeTimes > 0) {
			showTipMark = true;
		} else {
			showTipMark = false;
		}
	}
	
	/// <summary>
	/// Resets the running cooldown or creates it, and clears the mark now. WhenFinish sets it again
	/// when the task ends, subject to the setter's override.
	/// </summary>
	public void BeginSetupTime (long time, CallBackUpdateTime callBackUpdateTime = null)
	{	
		_callBackUpdateTime = callBackUpdateTime;
		
		if (CoolDownManager.Instance.IsCoolDownExist (petDrawStr)) {
			CoolDownManager.Instance.ResetCoolDownTime (petDrawStr, time);
		} else {
			CoolDownManager.Instance.SetupCoolDown (
				petDrawStr, time,
				new CoolDownManager.CoolDownTask.OnUpdate (UpdateTime),
				new CoolDownManager.CoolDownTask.OnFinished (WhenFinish));
		}
		
		showTipMark = false;
	}
	
	private void UpdateTime (long time)
	{
		if (_callBackUpdateTime != null) {
			_callBackUpdateTime (time);
		}
	}
	
	private void WhenFinish ()
	{
		showTipMark = true;		
	}
		
	public bool showTipMark {
		get { return _showTipMark;} 
		set { 					
			// For example, normalRemainFreeTimes of 0 turns a true into false. With no data
			// loaded, the given value passes through.
			if (_playerPetDrawDto != null && _playerPetDrawDto.normalRemainFreeTimes == 0) {
				_showTipMark = false;			
			} else {
				_showTipMark = value;
			}
			// 设置按钮红点提示状态
			BaseUIInfoManager.Instance.SetPetDrawState (_showTipMark);
			
			if (_callBackTipMarkState != null) {
				_callBackTipMarkState (_showTipMark);
			}
		}
	}
	
	public override void ClearData ()
	{						
		_callBackGetDataFinish = null;
		_callBackServiceFinish = null;
		
		_playerPetDrawDto = null;
		// Unlike the other models, _needToServiceNext is also reset to true here.
		_needToServiceNext = true;
		
		// 改变大厅快捷按钮红点标识状态
		showTipMark = false;
		
		CoolDownManager.Instance.CancelCoolDown (petDrawStr);
	}		
}
