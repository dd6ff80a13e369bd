/*
 * Fetches the player's daily copy list and drives the daily copy red marker through showTipMark. A
 * request runs either as one step of the BaseUIInfoManager chain through GetDataByService, or on
 * its own through SendRequestToService. Its handlers store the list, recompute the marker, then
 * advance the chain if asked. The later update methods edit the stored list in place, and some of
 * them recompute the marker.
 */
using com.obrevel.xy.modules.copy.data;
using com.obrevel.xy.modules.copy.dto;
using com.obrevel.xy.services;

public class DailyCopyUIInfoModel : BaseUIInfo
{		
	public CallBackGetData _callBackGetDataFinish;

	public CallBackTipMarkState _callBackTipMarkState;

	private PlayerCopyListDto _playerCopyListDto; // 玩家日常副本列表

	private bool _showTipMark;
	
	private bool _needToServiceNext = true;
	
	public delegate void CallBackGetData (PlayerCopyListDto playerCopyListDto);
	
	public delegate void CallBackTipMarkState (bool b);
    #region>> 单列
	
	private static readonly DailyCopyUIInfoModel instance = new DailyCopyUIInfoModel ();

	public static DailyCopyUIInfoModel Instance {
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
		if (!FunctionPermissionConst.dailyInstance (showTip)) {
			if (needToServiceNext) {
				CallBackWhenSerivceFinish ();		
			}
			
			return;	
		}
			
		// The handlers read these fields when the answer arrives, so they hold whatever the most
		// recent call set.
		_needToServiceNext = needToServiceNext;	
		_callBackGetDataFinish = callbackGetData;
		
		// Fail and give-up handlers are passed, so the chain is advanced even if this request fails.
		ServiceRequestAction.requestServer (
			CopyService.copys (), I18nMessagesManager.gettext ("请求所有副本数据中"),
			GetCopysSuccess, GetCopysFail, null, GetCopysGiveUp);
	}

	private void GetCopysSuccess (cn.gecko.broadcast.GeneralResponse e)
	{
		_playerCopyListDto = e as PlayerCopyListDto;		
		// The marker is recomputed before the chain moves on and before the caller's callback
		// runs, so the callback sees the current showTipMark.
		JugdeCopyLasttimeWhenGradeEnough ();
			
		if (_needToServiceNext) {
			CallBackWhenSerivceFinish ();		
		}
		
		if (_callBackGetDataFinish != null) {
			_callBackGetDataFinish (_playerCopyListDto);
		}
	}
	
	private void GetCopysFail (cn.gecko.broadcast.ErrorResponse e)
	{
		TipManager.AddRedTip (e.message);
		if (_needToServiceNext) {
			CallBackWhenSerivceFinish ();		
		}
	}	

	private void GetCopysGiveUp ()
	{
		if (_needToServiceNext) {
			CallBackWhenSerivceFinish ();
		}
	}
	
	public PlayerCopyListDto GetPlayerCopyDto ()
	{
		return _playerCopyListDto;
	}
	
	/// <summary>
	/// Replaces the matching entry and always lights the marker, without checking grade or
	/// remaining times.
	/// </summary>
	public void UpdateCopyList (PlayerSimpleCopyDto dto)
	{
		// The list must already be fetched; it is null before the first success and after
		// ClearData.
		for (int i = 0; i < _playerCopyListDto.copys.Count; i++) {
			if (dto.copyId == _playerCopyListDto.copys [i].copyId) {
				_playerCopyListDto.copys [i] = dto;
				showTipMark = true;
			}
		}
	}
	
	public void UpdateCopyContentWhenCopyIsPass (int copyId, bool addOrDel = true)
	{
		for (int i = 0; i < _playerCopyListDto.copys.Count; i++) {
			if (copyId == _playerCopyListDto.copys [i].copyId) {
				// Adding an attempt lights the marker directly, while removing one rescans the
				// whole list, which may turn the marker off.
				if (addOrDel) {
					// Adding an attempt also increases buyVipChannengeTime by one.
					_playerCopyListDto.copys [i].lastTimes++;
					_playerCopyListDto.copys [i].buyVipChannengeTime++;

					showTipMark = true;
				} else {
					_playerCopyListDto.copys [i].lastTimes--;
					JugdeCopyLasttimeWhenGradeEnough ();
				}
			}
		}	
	}
	
	/// <summary>
	/// 更新保留副本
	/// </summary>
	public void UpdateKeepCopyId (int copyId)
	{
		// An id that is not in the list leaves keepCopyId unchanged.
		for (int i = 0; i < _playerCopyListDto.copys.Count; i++) {
			if (copyId == _playerCopyListDto.copys [i].copyId) {
				_playerCopyListDto.keepCopyId = copyId;
			}
		}		
	}
	
	/// <summary>
	/// 在当前副本大于此副本最低等级条件并且副本数据列表中此副本的剩余挑战次数不为0，更新为可以挑战
	/// </summary>
	public void JugdeCopyLasttimeWhenGradeEnough ()
	{
		// Copies with no config entry are skipped. For example, at grade 20, copy A (minGrade 30,
		// lastTimes 2) and copy B (minGrade 10, lastTimes 0) give false; if B had lastTimes 1, the
		// marker would light.
		for (int i = 0; i < _playerCopyListDto.copys.Count; i++) {
			var copy = DataCache.getDtoByCls<Copy> (_playerCopyListDto.copys [i].copyId);
			if (copy == null) {
				continue;	
			}
			if (copy.minGrade <= PlayerModel.Instance.GetPlayer ().grade && _playerCopyListDto.copys [i].lastTimes > 0) {
				showTipMark = true;	
				return;
			}
		}
		
		showTipMark = false;												
	}	
	
	/// <summary>
	/// Every assignment, even with an unchanged value, is pushed to the manager and the listener.
	/// </summary>
	public bool showTipMark {
		get { return _showTipMark;} 
		set {
			_showTipMark = value;
			// 设置按钮红点提示状态
			BaseUIInfoManager.Instance.SetDailyCopyState (_showTipMark);
			
			if (_callBackTipMarkState != null) {
				_callBackTipMarkState (_showTipMark);
			}
		}
	}
	
	/// <summary>
	/// Passing false keeps this refresh out of the manager chain and suppresses the permission tip.
	/// </summary>
	public void JudgeCopyStateWhenPlayerUpGrade ()
	{
		// 判断副本信息
		SendRequestToService (false, null, false);
	}	
	
	/// <summary>
	/// The tip-state listener is kept, so it still receives the false below.
	/// </summary>
	public override void ClearData ()
	{						
		_playerCopyListDto = null;	
		_callBackGetDataFinish = null;
		_callBackServiceFinish = null;		
		
		// 改变大厅快捷按钮红点标识状态
		showTipMark = false;
	}
}
