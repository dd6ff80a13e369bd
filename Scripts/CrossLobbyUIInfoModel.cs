/*
 * Loads the cross-server lobby, keeps it, and sets the cross lobby red dot from its join count,
 * taking part in BaseUIInfoManager's load chain like the other models. After a successful request,
 * the mark is judged first, and then the chain callback and the optional caller callback run. A
 * failed or locked request only advances the chain when needToServiceNext is true.
 */
using com.obrevel.xy.modules.cross.dto;
using com.obrevel.xy.services;

public class CrossLobbyUIInfoModel: BaseUIInfo
{
	private CrossLobby _crossLobby; // 玩家跨服次数

	public CallBackGetData _callBackGetDataFinish;
	
	public CallBackTipMarkState _callBackTipMarkState;

	
	private bool _showTipMark;

	private bool _needToServiceNext = true;
	
	public delegate void CallBackGetData (CrossLobby crossLobby);
	
	public delegate void CallBackTipMarkState (bool b);
		
	#region >>单列
	
	private static readonly CrossLobbyUIInfoModel instance = new CrossLobbyUIInfoModel ();

	public static CrossLobbyUIInfoModel Instance {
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
	
		if (!FunctionPermissionConst.crossPvp (showTip)) {
			if (needToServiceNext) {
				CallBackWhenSerivceFinish ();		
			}
			
			return;	}
		
		_needToServiceNext = needToServiceNext;		
		_callBackGetDataFinish = callbackGetData;
		
		ServiceRequestAction.requestServer (
			CrossService.enter (), I18nMessagesManager.gettext ("玩家进入跨服大厅"),
			EnterSuccess,
			EnterFail);
	}

	private void EnterSuccess (cn.gecko.broadcast.GeneralResponse e)
	{
		_crossLobby = e as CrossLobby;
		JugdeCrossCount ();
		
		if (_needToServiceNext) {
			CallBackWhenSerivceFinish ();		
		}
		
		if (_callBackGetDataFinish != null) {
			_callBackGetDataFinish (_crossLobby);
		}
	}
	
	/// <summary>
	/// The mark is on only when joinCount is 0 or less: a joinCount of 0 sets it and 1 clears it.
	/// Missing data clears it.
	/// </summary>
	private void JugdeCrossCount ()
	{
		if (_crossLobby == null) {
			showTipMark = false;	
			return;
		}
		
		if (_crossLobby.joinCount > 0) {
			showTipMark = false;	
		} else {
			showTipMark = true;
		}
	}
	
	/// <summary>
	/// The setter pushes the flag to SetCrossLobbyState, which also recomputes the dongfu and menu
	/// marks.
	/// </summary>
	public bool showTipMark {
		get { return _showTipMark;} 
		set {
			_showTipMark = value;
			// 设置按钮红点提示状态
			BaseUIInfoManager.Instance.SetCrossLobbyState (_showTipMark);
			
			if (_callBackTipMarkState != null) {
				_callBackTipMarkState (_showTipMark);
			}
		}
	}
	
	private void EnterFail (cn.gecko.broadcast.GeneralResponse e)
	{
		if (_needToServiceNext) {
			CallBackWhenSerivceFinish ();		
		}
	}
	
	public override void ClearData ()
	{						
		_crossLobby = null;			
		_callBackGetDataFinish = null;
		_callBackServiceFinish = null;
		
		// 改变大厅快捷按钮红点标识状态
		showTipMark = false;
	}	
}
