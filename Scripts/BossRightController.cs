/*
 * Drives a boss-activity side panel. Awake loads the rank-cell prefab, subscribes to three
 * BossModel notifications and starts a one-second countdown. SetData reads
 * BossModel.Instance.activityInfo into _dto and fills every label and the ranking. Each
 * notification handler re-reads activityInfo and refreshes only its own labels. Destroy undoes the
 * subscriptions and the repeating call.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.activitys.boss.dto;
using com.obrevel.xy.services;

public class BossRightController : MonoBehaviour
{
	public UILabel		expirelbl; 					//剩余时间
	public UILabel		numberLbl;		    
	public UILabel 		myAttackTimesLbl;           //次数
	public UILabel 		myTotalDamageLbl;			//伤害

	public UIGrid       playerGroup;                //排行榜

	/// <summary>
	/// Null until SetData or a notification assigns it, and OnTime does nothing while it is null.
	/// </summary>
	private BossActivityInfoDto _dto;
	private List<PlayerBossRankCell> 	_cells;

    private GameObject prefab;
    /// <summary>
    /// Set again by each SetData and cleared by playEff, so the start effect plays at most once per
    /// SetData.
    /// </summary>
    private bool _playEff;

    private void Awake()
	{
		_cells = new List<PlayerBossRankCell>();
        // Loaded once here and cloned for each new rank cell.
        prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/BossModulePrefab/PlayerBossRankCell") as GameObject;

		BossModel.Instance.OnBossActivityPlayerCountUpdateNotify += OnBossActivityPlayerCountUpdateNotify;
		BossModel.Instance.OnBossActivityTopListUpdateNotify += OnBossActivityTopListUpdateNotify;
		BossModel.Instance.OnPlayerBossActivityInfoUpdateNotify += OnPlayerBossActivityInfoUpdateNotify;
		
		// Runs OnTime now and then once per second until Destroy cancels it.
		InvokeRepeating("OnTime",0f,1f);
	}

	public void SetData()
	{
		_playEff = true;
        _dto = BossModel.Instance.activityInfo;
		expirelbl.text =DateUtil.getTimeString(_dto.remainTime,true);
		numberLbl.text =I18nMessagesManager.gettext("参加人数:")+_dto.playerCount;

		myAttackTimesLbl.text = _dto.playerInfo.attackTimes.ToString();
		// Damage as a share of boss max HP: 2500 of 10000 gives 25.0%.
		myTotalDamageLbl.text = string.Format("{0:N1}%",(_dto.playerInfo.totalDamage  * 100f / _dto.bossInfo.bossMaxHp));
		
		SetRank();
	}

	/// <summary>
	/// Refills existing cells in order and creates new ones only while fewer than eight exist, then
	/// hides leftover cells. With 3 entries and 5 cells, cells 0-2 are refilled and 3-4 hidden.
	/// With 10 entries and 8 cells, the first 8 are filled and the method returns before the hide
	/// loop.
	/// </summary>
	private void SetRank()
	{
		int i=0;
		if(_dto.topList !=null && _dto.topList.Count >0)
		{
			for(i=0;i<_dto.topList.Count;i++)
			{
				if(i<_cells.Count)
				{
					_cells[i].SetData(_dto.topList[i],_dto.bossInfo);
				}
				else
				{
					if(i< 8)
					{AddPlayerRankCell(_dto.topList[i],_dto.bossInfo);}
					else
					{return;}
				}
			}
		}
		
		// i starts at 0 when topList is null or empty, so every cell is hidden.
		for(;i<_cells.Count;i++)
		{
			_cells[i].Hide();
		}
	}

	private void AddPlayerRankCell(PlayerBossActivityInfoDto dto,BossInfoDto bossDto)
	{
        if (prefab == null)
        {
            // No cell is added, so this entry is not shown.
            GameDebuger.Log("prefab == null", true);
            return;
        }
        GameObject go = NGUITools.AddChild(playerGroup.gameObject, prefab);
        PlayerBossRankCell cell = go.GetComponent<PlayerBossRankCell>();
        cell.SetData(dto, bossDto);
        _cells.Add(cell);
        playerGroup.Reposition();
	}

	private void OnLeaveBtn()
	{
        WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("您确定要退出Boss战吗？"), I18nMessagesManager.gettext("退出"), delegate()
        {
            ServiceRequestAction.requestServer(BossActivityService.quit(), I18nMessagesManager.gettext("离开"), delegate(GeneralResponse e)
            {
                ProxyPlayEffectModule.Hide();
            });
        });
	}

    private void OnBossActivityPlayerCountUpdateNotify()
    {
		_dto = BossModel.Instance.activityInfo;
		numberLbl.text =I18nMessagesManager.gettext("参加人数:")+_dto.playerCount;
    }

	private void OnBossActivityTopListUpdateNotify()
	{
        _dto = BossModel.Instance.activityInfo;
		SetRank();
	}
	
	private void OnPlayerBossActivityInfoUpdateNotify()
	{
		_dto = BossModel.Instance.activityInfo;
		myAttackTimesLbl.text = _dto.playerInfo.attackTimes.ToString();
        Debug.Log("_dto.playerInfo.totalDamage = " + _dto.playerInfo.totalDamage);
		myTotalDamageLbl.text = string.Format("{0:N2}%",(_dto.playerInfo.totalDamage * 100f/_dto.bossInfo.bossMaxHp));
	}

	private void OnTime()
	{
		if(_dto != null)
		{
			if(_dto.remainTime > 0)
			{
                expirelbl.text = DateUtil.getTimeString(_dto.remainTime, true);
                //倒计时3秒播放动效
                if (_dto.status == 1 && _dto.remainTime == 3)
                {
                    playEff();
                }
			}
			else
			{
                if (_dto.status == 1)
                {
                    expirelbl.text = I18nMessagesManager.gettext("准备开始");
                }
                else
                {
                    expirelbl.text = I18nMessagesManager.gettext("活动结束");
                }
			}
			// The count goes down after the label is shown, and the clamp holds it at zero. From
			// 1, the label shows the time and the count drops to 0. On the next tick the label
			// shows the end or ready text.
			_dto.remainTime --;	
			if(_dto.remainTime < 0)
			{
				_dto.remainTime = 0;
			}
		}
	}

	private void OnEnable()
	{
		playerGroup.Reposition();
	}

	private void playEff()
	{

        if (_playEff)
        {
            string fliePath = "Common/Eff_game/eff_game_BossStart";
            ProxyPlayEffectModule.PlayEff(fliePath, OnEffectDestroy);
            _playEff = false;
        }
	}

    private void OnEffectDestroy()
    {
    }

    /// <summary>
    /// Unity does not call this public method by itself, so the owner must call it to stop OnTime
    /// and unsubscribe.
    /// </summary>
    public void Destroy()
    {
		CancelInvoke();
		
		BossModel.Instance.OnBossActivityPlayerCountUpdateNotify -= OnBossActivityPlayerCountUpdateNotify;
		BossModel.Instance.OnBossActivityTopListUpdateNotify -= OnBossActivityTopListUpdateNotify;
		BossModel.Instance.OnPlayerBossActivityInfoUpdateNotify -= OnPlayerBossActivityInfoUpdateNotify;
		ProxyPlayEffectModule.Hide();
    }
}
