/*
 * Keeps the player's daily activity data as a singleton and turns it into the daily activity red
 * dot. GetDataByService is one step in BaseUIInfoManager's load chain. It requests the activity
 * info and calls the chain's finish callback when the request succeeds, when it fails, or when the
 * feature is locked, so the next model can start loading. On success the data goes to an optional
 * caller callback, and then SetCurrPoint re-judges it. SetCurrPoint sends its result through
 * showTipMark to the manager and to any listener.
 */
using com.obrevel.xy.modules.active.data;
using com.obrevel.xy.modules.active.dto;
using com.obrevel.xy.services;

public class ActiveEventUIInfoModel : BaseUIInfo
{
	public CallBackGetData _callBackGetDataFinish;

	public CallBackTipMarkState _callBackTipMarkState;
	
	private PlayerActiveDto _playerActiveDto; // 玩家日常活动列表

	private bool _showTipMark;

	private bool _needToServiceNext = true;
		
	public delegate void CallBackGetData (PlayerActiveDto playerActiveDto);

	public delegate void CallBackTipMarkState (bool b);
	
	#region 单列
	
	private static readonly ActiveEventUIInfoModel instance = new ActiveEventUIInfoModel ();

	public static ActiveEventUIInfoModel Instance {
		get {
			return instance;
		}
	}
	
	#endregion
	
	public override void GetDataByService (CallBackServiceFinish callBack)
	{
		base.GetDataByService (callBack);
		_needToServiceNext = true;
		SendRequestToService (true, null, false);
	}

	/// <summary>
	/// With needToServiceNext false, a screen can reload the data without advancing the startup
	/// chain. showTip is only passed on to the permission check, and the chained load passes false.
	/// </summary>
	public void SendRequestToService (bool needToServiceNext = true, CallBackGetData callbackGetData = null, bool showTip = true)
	{
		if (!FunctionPermissionConst.dailyActive (showTip)) {
			if (needToServiceNext) {
				CallBackWhenSerivceFinish ();		
			}
			
			return;	
		}
			
		// Stored in fields because the response handlers read them later; each request puts back its
		// own settings when its answer comes, so that two requests in flight keep theirs.
		ServiceRequestAction.requestServer (
			ActiveService.info (), "gettingActiveInfo",
			e => { _needToServiceNext = needToServiceNext; _callBackGetDataFinish = callbackGetData; OnActiveInfoSuccessed (e); },
			e => { _needToServiceNext = needToServiceNext; OnActiveInfoFail (e); });
	}

	private void OnActiveInfoSuccessed (cn.gecko.broadcast.GeneralResponse e)
	{
		_playerActiveDto = e as PlayerActiveDto;
				
		if (_needToServiceNext) {
			CallBackWhenSerivceFinish ();		
		}
				
		if (_callBackGetDataFinish != null) {
			_callBackGetDataFinish (_playerActiveDto);
		}
		
		SetCurrPoint (_playerActiveDto.point);
	}

	/// <summary>
	/// Stores the points and recomputes the mark. At 100 or more points the mark is cleared.
	/// Otherwise it is set as soon as any event whose minGrade the player's grade has reached has
	/// no notify record or is not finished. For example, at grade 20 an unfinished event with
	/// minGrade 15 sets it. If no such event is found, the mark is cleared.
	/// </summary>
	public void SetCurrPoint (int point)
	{
		if (_playerActiveDto == null) {
			showTipMark = false;
			return;		
		}
		
		_playerActiveDto.point = point;
		if (_playerActiveDto.point >= 100) {
			showTipMark = false;
			return;	
		}
		int currGrade = PlayerModel.Instance.GetPlayerGrade ();		
		var _activeEventDic = DataCache.getDicByCls<ActiveEvent> ();
		
		foreach (var _event in _activeEventDic) {
			if (_event.Value.minGrade <= currGrade) {							
				ActiveEventNotify eventNotify = ActiveManager.Instance.GetActiveEventNotify (_event.Value.id);
				if (eventNotify == null) {
					showTipMark = true; // 不应该出现这种情况    				
					return;  
				}
				
				if (!eventNotify.finish) {
					showTipMark = true;					    				
					return;
				}
			}
		}	
				
		showTipMark = false;		
	}

	/// <summary>
	/// Every assignment, even of an unchanged value, pushes the flag to the manager's daily state
	/// and then to the optional listener.
	/// </summary>
	public bool showTipMark {
		get { return _showTipMark;} 
		set { 
			_showTipMark = value;
			// 设置按钮红点提示状态
			BaseUIInfoManager.Instance.SetDailyActiveState (_showTipMark);
						
			if (_callBackTipMarkState != null) {
				_callBackTipMarkState (_showTipMark);
			}
		}
	}

	private void OnActiveInfoFail (cn.gecko.broadcast.ErrorResponse e)
	{
		if (_needToServiceNext) {
			CallBackWhenSerivceFinish ();		
		}
	}
	
	/// <summary>
	/// Only asks ActiveManager to request again; nothing in this model changes here.
	/// </summary>
	public void JudgeActiveStateWhenPlayerUpGrade ()
	{		
		ActiveManager.Instance.RequestActiveInfo ();        	
	}
	
	/// <summary>
	/// The data and callbacks are dropped first, and then the mark is set false so the daily red
	/// dot goes off.
	/// </summary>
	public override void ClearData ()
	{						
		_playerActiveDto = null;						
		_callBackGetDataFinish = null;
		_callBackServiceFinish = null;
		
		// 改变大厅快捷按钮红点标识状态
		showTipMark = false;
	}
}
