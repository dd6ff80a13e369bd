/*
 * Holds the boss activity state in an eagerly created singleton and passes server pushes on to UI
 * listeners. Setup starts the notify listener and asks the server whether an activity is running,
 * then records the scene id and raises OnBossActivityEnter with the answer. activityInfo must be
 * assigned from outside before pushes take effect. ExcuteDto drops every notification while it is
 * null, and otherwise patches one part of it per notification type and raises the matching event.
 * The state helpers report false when activityInfo is null.
 */
using UnityEngine;

using com.obrevel.xy.modules.activitys.boss.dto;

public class
BossModel : IDtoListenerExcute
{

#region Setting
	public delegate void OnBossActivityEnterDelegate(bool b);
	/// <summary>
	/// The events are public delegate fields rather than C# events, so any caller can assign or
	/// invoke them. Each raise in this class checks for null first.
	/// </summary>
	public OnBossActivityEnterDelegate OnBossActivityEnter;

	public delegate void OnBossActivityBeginDelegate();
	public OnBossActivityBeginDelegate OnBossActivityBegin;

	public delegate void OnBossActivityEndDelegate();
	public OnBossActivityEndDelegate OnBossActivityEnd;

	int _sceneId;


	BossActivityInfoDto _activityInfo;

	MultipleNotifyListener _listener;

	bool _isInActivity;

	private static readonly BossModel instance = new BossModel();
	public static BossModel Instance
	{
		get { return instance; }
	}
	public void Setup()
	{
		startNotifyListener();
		ServiceRequestAction.requestServer(com.obrevel.xy.services.BossActivityService.hasActivity(), string.Empty, 
			(cn.gecko.broadcast.GeneralResponse e) => {
			// The reply counts as entering only if it is a BossActivityEnterNotify. Any other
			// response sets isInActivity false and leaves the previous sceneId in place.
			com.obrevel.xy.modules.activitys.boss.dto.BossActivityEnterNotify notify = e as com.obrevel.xy.modules.activitys.boss.dto.BossActivityEnterNotify;
			if(notify != null)
			{
				_sceneId = notify.sceneId;
			}
			_isInActivity = notify !=null;
			if (OnBossActivityEnter != null)
			{
				OnBossActivityEnter(notify !=null);
			}
		});
	}

	public int sceneId
	{
		get{return _sceneId;}
		set{ _sceneId = value ;}
	}

	public bool isInActivity
	{
		get{return _isInActivity;}
		set{ _isInActivity = value ;}
	}

	public BossActivityInfoDto activityInfo
	{
		get{return _activityInfo;}
		set{_activityInfo = value;}
	}

	public void startNotifyListener()
	{
		// Creating the listener only when none exists makes repeated calls harmless.
		// stopNotifyListener clears it, so a later call registers afresh.
		if (_listener == null)
		{
			_listener = new MultipleNotifyListener();
			_listener.AddNotify(typeof(com.obrevel.xy.modules.activitys.boss.dto.BossUpdateNotify));
			_listener.AddNotify(typeof(com.obrevel.xy.modules.activitys.boss.dto.BossActivityPlayerCountUpdateNotify));
			_listener.AddNotify(typeof(com.obrevel.xy.modules.activitys.boss.dto.BossActivityTopListUpdateNotify));
			_listener.AddNotify(typeof(com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto));

			_listener.Start(this);
		}
	}

	public void stopNotifyListener()
	{
		if (_listener != null)
		{
			_listener.Stop();
			_listener = null;
		}
	}


#endregion
	public delegate void OnBossUpdateNotifyDelegate();
	public OnBossUpdateNotifyDelegate OnBossUpdateNotify;

	public delegate void OnBossActivityPlayerCountUpdateNotifyDelegate();
	public OnBossActivityPlayerCountUpdateNotifyDelegate OnBossActivityPlayerCountUpdateNotify;

	public delegate void OnBossActivityTopListUpdateNotifyDelegate();
	public OnBossActivityTopListUpdateNotifyDelegate OnBossActivityTopListUpdateNotify;

	public delegate void OnPlayerBossActivityInfoUpdateNotifyDelegate();
	public OnPlayerBossActivityInfoUpdateNotifyDelegate OnPlayerBossActivityInfoUpdateNotify;

	public void ExcuteDto(object notify)
	{
		if(_activityInfo == null)
		{
			return;
		}

		if (notify is com.obrevel.xy.modules.activitys.boss.dto.BossUpdateNotify)
		{
			com.obrevel.xy.modules.activitys.boss.dto.BossUpdateNotify notifyDto = notify as com.obrevel.xy.modules.activitys.boss.dto.BossUpdateNotify;

			// Only the HP is copied from a boss update, and the rest of bossInfo keeps its earlier
			// values.
			_activityInfo.bossInfo.bossHp = notifyDto.bossHp;

			if(OnBossUpdateNotify != null)
			{OnBossUpdateNotify();}
			return;
		}

		if(notify is com.obrevel.xy.modules.activitys.boss.dto.BossActivityPlayerCountUpdateNotify)
		{
			com.obrevel.xy.modules.activitys.boss.dto.BossActivityPlayerCountUpdateNotify notifyDto = notify as com.obrevel.xy.modules.activitys.boss.dto.BossActivityPlayerCountUpdateNotify;

			_activityInfo.playerCount = notifyDto.playerCount;

			if(OnBossActivityPlayerCountUpdateNotify != null)
			{OnBossActivityPlayerCountUpdateNotify();}
			return;
		}

		if(notify is com.obrevel.xy.modules.activitys.boss.dto.BossActivityTopListUpdateNotify)
		{
			com.obrevel.xy.modules.activitys.boss.dto.BossActivityTopListUpdateNotify notifyDto = notify as com.obrevel.xy.modules.activitys.boss.dto.BossActivityTopListUpdateNotify;

			_activityInfo.topList = notifyDto.topList;

			if(OnBossActivityTopListUpdateNotify != null)
			{OnBossActivityTopListUpdateNotify();}
			return;
		}

		if(notify is com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto)
		{
			com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto notifyDto = notify as com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto;

			// The whole playerInfo object is replaced, so code still holding the old playerInfo
			// reference stops seeing updates. The controllers re-read activityInfo on this event.
			_activityInfo.playerInfo = notifyDto;

			if(OnPlayerBossActivityInfoUpdateNotify != null)
			{OnPlayerBossActivityInfoUpdateNotify();}
			return;
		}
		
	}

	public bool InBossScene()
	{
		// True only while the world's current scene data is a BossActivitySceneDto.
		return WorldManager.Instance.getWorldModel().GetSceneDto() is com.obrevel.xy.modules.activitys.boss.dto.BossActivitySceneDto;
	}

	public bool IsBossReadyState()
	{

		if(activityInfo != null)
		{
			return activityInfo.status ==1; // 准备状态
		}

		return false;
	}

	public bool IsBossProgressState()
	{
		
		if(activityInfo != null)
		{
			return activityInfo.status ==2; // 进行状态
		}
		
		return false;
	}

	public bool IsPlayerReliveCdState()
	{
		
		if(activityInfo != null)
		{
			// BossBarController's timer decrements this same value each second, so the state
			// follows the local countdown between pushes.
			return activityInfo.playerInfo.reliveCd > 0; // 玩家cd状态
		}
		
		return false;
	}

	public bool IsNeedTipsReliveCd()
	{
		if(activityInfo != null)
		{
			// For non-negative values this is true from 1 to 49. For example, 49 gives true, while
			// 50 and 0 give false.
			return activityInfo.playerInfo.reliveCd < 50 && activityInfo.playerInfo.reliveCd != 0;// 玩家cd开始预警时间
		}
		
		return false;
	}

}
