/*
 * Keeps one shared copy of the player's activity data (points, process records and event records),
 * loaded through ActiveEventUIInfoModel when Setup runs and loaded again whenever a reset notice
 * arrives. Setup subscribes to the reset and event-change listeners, and Destroy unsubscribes them
 * and drops the data; until a response arrives, the getters report no data. Event-change notices
 * patch the cached event list and add points for finished events. Receive requests go to the
 * server, and their outcomes are passed on through optional delegates. When no UI delegate is
 * attached, info arrivals and event changes instead decide whether to open the activity guide.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.active.data;
using com.obrevel.xy.modules.active.dto;
using System.Collections.Generic;
using UnityEngine;

public class ActiveManager  {

	public ActiveManager()
	{
	}

	public  delegate void OnActiveInfoSuccessNotify( PlayerActiveDto dto_);
	public OnActiveInfoSuccessNotify onActiveInfoSuccessNotify;

	public delegate void OnActiveEventChangedNotify( ActiveEventNotify notify_);
	public OnActiveEventChangedNotify onActiveEventChangedNotify;


	public  delegate void OnActiveProcessReceivedNotify();
	public OnActiveProcessReceivedNotify onActiveProcessReceivedNotify;

	public  delegate void OnActiveProcessReceiveFailedNotify();
	public OnActiveProcessReceiveFailedNotify onActiveProcessReceiveFailedNotify;

	/// <summary>
	/// Created eagerly and shared through Instance; the constructor is public, so any other
	/// instance would hold its own separate data.
	/// </summary>
	private static readonly ActiveManager instance = new ActiveManager();
	/// <summary>
	/// Null until the first info response and again after Destroy; each getter treats null as "no
	/// data".
	/// </summary>
	PlayerActiveDto mPlayerActiveDto;


	public static ActiveManager Instance
	{
		get
		{
			return instance;
		}
	}
	
	public bool HasData
	{
		get
		{
			if (mPlayerActiveDto == null) {
				return false;
			}
			return true;
		}
	}
	public  int Point
	{
		get
		{
			if( mPlayerActiveDto == null)
			{
				return 0;
			}
			// Reading Point also pushes the value into ActiveEventUIInfoModel, so even a plain
			// read has that side effect.
			ActiveEventUIInfoModel.Instance.SetCurrPoint(mPlayerActiveDto.point);
			return mPlayerActiveDto.point;
		}
	}
	
	/// <summary>
	/// Returns the cached list itself, so additions made by callers change the cached state;
	/// NotifyReceiveActiveProcessSuccessed depends on this.
	/// </summary>
	public  List<ActiveProcessNotify> activeProcesses
	{
		get
		{				
			if( mPlayerActiveDto == null)
			{
				return null;
			}
			return mPlayerActiveDto.activeProcesses;
		}
	}


	#region SetupFirst

	public void Setup()
	{
		PlayerActiveResetNotifyListener.onPlayerActiveReset+= OnPlayerActiveReset;
		ActiveEventNotifyListener.OnActiveEventChanged+= OnActiveEventChanged;
		// Calling Setup twice without Destroy adds each handler twice, so every notice would be
		// handled twice.
		RequestActiveInfo();
	}

	public void Destroy()
	{

		PlayerActiveResetNotifyListener.onPlayerActiveReset-= OnPlayerActiveReset;
		ActiveEventNotifyListener.OnActiveEventChanged-= OnActiveEventChanged;
		mPlayerActiveDto = null;
	}

	#endregion
	#region 返回活动信息



	private	void OnActiveInfoSuccessed( PlayerActiveDto response_)
	{
		// Replaces the whole cache; an attached UI listener takes over, and the guide check runs
		// only when none is attached.
		mPlayerActiveDto = response_;

		if (onActiveInfoSuccessNotify != null) {
			onActiveInfoSuccessNotify (mPlayerActiveDto);
		} else {
			HandleActiveGuide();
		}
	}

	void HandleActiveGuide()
	{
		bool hasActive  = HasActiveGuide();
		GameDebuger.Log("has Active = "+hasActive );
		GuideManager.Instance.ActiveGuideOpenActive(hasActive);
	}

	bool HasActiveGuide()
	{
		if (mPlayerActiveDto == null) 
		{
			return false;
		}

		if (mPlayerActiveDto.activeEvents == null) {
			return false;
		}




		int point = mPlayerActiveDto.point;
		// Returns true at the first process whose needPoint is reached and which is not yet
		// received. For example, with point 60 and processes needing 20 (received) and 50 (not
		// received), the scan returns true at the second one. A process id missing from the config
		// data stops the scan with false, even if later entries would qualify.
		for (int i = 0, max = mPlayerActiveDto.activeProcesses.Count; i < max; i++)
		{
			ActiveProcessNotify currentProcessNotify = mPlayerActiveDto.activeProcesses[i];
			ActiveProcess currentProcess = DataCache.getDtoByCls<ActiveProcess>(currentProcessNotify.activeProcessId );
			if (currentProcess == null) {
				GameDebuger.Log("currentProcess == null");
				return false;
			}

			if ( point >=  currentProcess.needPoint  && !currentProcessNotify.received)
			{
				GameDebuger.Log("can receive");
				return true;
			}
		}
		GameDebuger.Log("can't receive");
		return false;

	}

	#endregion



	public void RequestActiveInfo()
	{
		ActiveEventUIInfoModel.Instance.SendRequestToService(false,OnActiveInfoSuccessed,false);
	}



	public bool ReceiveActiveProcess( int activeProcessId_ )
	{

		// Returns true only when the request was sent, not when the reward was granted. It returns
		// false when the process is already received, when points are short, or when the id is
		// unknown to DataCache.
		if( ActiveProcessIsAlreadyReceived( activeProcessId_) )
		{
            return false;
		}

		ActiveProcess dto = DataCache.getDtoByCls<ActiveProcess> (activeProcessId_);
		if (  dto != null) {
			// Example: with Point 40 and needPoint 50, this returns false and no request is sent.
			if (instance.Point < dto.needPoint) {
				return false;
			}

			GeneralRequest request = com.obrevel.xy.services.ActiveService.receive (activeProcessId_);
			ServiceRequestAction.requestServer (request, "Receive", OnActiveProcessReceiveSuccessed, OnActiveProcessReceiveFailed);
			return true;
		}

        return false;
	}


	/// <summary>
	/// 当返回的时候。领取了，需要设置已经收到
	/// </summary>
	/// <param name="activeProcessId_">Active process identifier.</param>
	public void NotifyReceiveActiveProcessSuccessed( int activeProcessId_)
	{
		// Works on the cached list itself, so the mark is seen by ActiveProcessIsAlreadyReceived
		// and HasActiveGuide; it does nothing before any data is loaded.
		List<ActiveProcessNotify> list = activeProcesses;

		if (list == null) {
			return;
		}

		for (int i = 0,max = list.Count; i < max; i++) {

			ActiveProcessNotify notify = list[i];
			if (notify.activeProcessId == activeProcessId_ ) {
				notify.received = true;
				return;
			}
		}

		//有可能最初的数据里面没有任何返回数据，所以现在新创建来添加
		ActiveProcessNotify notify_ = new ActiveProcessNotify();
		notify_.activeProcessId = activeProcessId_;
		notify_.received = true;
		
		list.Add(notify_);
		
	}


    
	/// <summary>
	/// 领取成功
	/// </summary>
	/// <param name="response_">Response.</param>
	private void OnActiveProcessReceiveSuccessed( GeneralResponse response_ )
	{
		// Leaves the cache untouched; marking the record as received is done separately through
		// NotifyReceiveActiveProcessSuccessed.
		if (onActiveProcessReceivedNotify != null) {
			onActiveProcessReceivedNotify();
		}
	}

	private void OnActiveProcessReceiveFailed( ErrorResponse response_ )
	{
		// Shows the server's error message as a red tip before notifying listeners.
		TipManager.AddRedTip (response_.message);
		if (onActiveProcessReceiveFailedNotify != null) {
			onActiveProcessReceiveFailedNotify();
		}
	}



	/// <summary>
	/// 获取活动进度
	/// </summary>
	/// <returns>The active process.</returns>
	/// <param name="activeProcessId_">Active process identifier.</param>
	public ActiveProcess GetActiveProcess( int activeProcessId_)
	{
		// Reads only the static config entry; the player's received state is not consulted.
		return DataCache.getDtoByCls<ActiveProcess> (activeProcessId_);
	}


	/// <summary>
	/// 活动进度是否已经被领取
	/// </summary>
	/// <returns><c>true</c>, if process is already received was activeed, <c>false</c> otherwise.</returns>
	/// <param name="activeProcessId_">Active process identifier.</param>
	public bool ActiveProcessIsAlreadyReceived(int activeProcessId_)
	{
		// The first record with a matching id decides the answer; no data, an empty list or an
		// unknown id all count as not received.
		if (mPlayerActiveDto == null) {
			return false;
		}

        
		if (mPlayerActiveDto.activeProcesses == null ||
			mPlayerActiveDto.activeProcesses.Count == 0) {
			return false;
		}
        
		List<ActiveProcessNotify> list = mPlayerActiveDto.activeProcesses;
		for (int i = 0,max = list.Count; i < max; i++) {
			ActiveProcessNotify notify = list[i];
			if (notify.activeProcessId == activeProcessId_) {
				return notify.received;
			}
		}
        
		return false;
	}


	public ActiveEventNotify GetActiveEventNotify(int activeEventId_)
	{
		if (mPlayerActiveDto == null) {
			return null;
		}
        
		// Returns the cached record object found by the first id match, not a copy.
		List<ActiveEventNotify> list = mPlayerActiveDto.activeEvents ;
		if (list == null) {
			return null;
		}
        
		for (int i = 0, max = list.Count; i < max; i++) {
			ActiveEventNotify data = list[i];
			if (data.activeEventId == activeEventId_) {
				return data;
			}
		}
        
		return null;
	}

	void OnPlayerActiveReset()
	{
		// The old cache stays in place until the new response replaces it.
		RequestActiveInfo();
	}
	void OnActiveEventChanged( ActiveEventNotify notify_)
	{

		// Notices that arrive before the first info response are dropped, not queued.
		if (mPlayerActiveDto == null) {
			return;
		}
		
		if (notify_ == null) {
			return;
		}
		
		List<ActiveEventNotify> list = mPlayerActiveDto.activeEvents;
		
		
		
		if (list == null) {
			// The new list is stored back into the data so that later lookups and notices see it.
			list = new List<ActiveEventNotify>();
			mPlayerActiveDto.activeEvents = list;
		}
		
		bool found = false;
		for (int i = 0,max = list.Count; i < max; i++) {
			ActiveEventNotify item = list[i];
			if (item.activeEventId == notify_.activeEventId) {
				found = true;
				// Replaces the record in place. A finished notice adds its event's points; for
				// example, point 30 plus a finished event worth 10 gives 40.
				list[i] = notify_;
				
				if( notify_.finish ){
					mPlayerActiveDto.point += notify_.activeEvent.point;
				}
				
				break;
			}
		}
		
		if (!found) {
			list.Add(notify_);
			
			
			if( notify_.finish ){
				mPlayerActiveDto.point += notify_.activeEvent.point;
			}
		}


		// Uses the same rule as OnActiveInfoSuccessed: a UI listener takes priority over the guide
		// check.
		if (onActiveEventChangedNotify != null) {
			onActiveEventChangedNotify(notify_);
		} else {
			HandleActiveGuide();
		}
	}

}
