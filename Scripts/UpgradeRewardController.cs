/*
 * Lazily created singleton that records the level of the last claimed reward and whether the
 * feature is synced. Setup subscribes to player data init and player upgrade. Until synced, each
 * event checks function permission 66 and requests the player's reward record. The response stores
 * the grade, marks the feature synced and raises OnInitUpgradeRewardEvent. FindNextReward returns
 * the first configured reward above the record, and UpdateGrade advances the record to it after a
 * claim.
 */
using System.Collections.Generic;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;
using UnityEngine;

//等级奖励控制器

public class UpgradeRewardController
{
    private static UpgradeRewardController sInst = null;

    public delegate void OnInitUpgradeReward();
    public event OnInitUpgradeReward OnInitUpgradeRewardEvent;


    /// <summary>
    /// Stays 0 until the server reply arrives, and returns to 0 on Clear.
    /// </summary>
    int mRewardGrade = 0;           //查询初始化后记录玩家最后领取的等级信息             
    bool mFuncEnable = false;       //功能已开通并取得同步信息
    
    public static UpgradeRewardController Instance
    {
        get
        {
            if (sInst == null)
            {
                sInst = new UpgradeRewardController();
            }
            return sInst;
        }
    }

    //等级奖励记录
    public int RewardGrade
    {
        get { return mRewardGrade; }
    }

    //功能状态
    public bool Enable
    {
        // True only when the record is synced and permission 66 passes at the moment of reading.
        get { return mFuncEnable && FunctionPermissionConst.checkFunctionPermission(
                66, false, null); }
    }

    public GradeReward FindNextReward()
    {
        Dictionary<int, GradeReward> configs = DataCache.getDicByCls<GradeReward>();
        // Takes the first key, in the dictionary's enumeration order, above the record. Example:
        // record 20 with keys enumerated 10,20,30,40 returns the 30 entry; null when no key is
        // higher.
        foreach (int key in configs.Keys)
        {
            if (key > mRewardGrade)
            {
                return configs[key];
            }
        }
        return null;
    }

	public void Setup()
    {
        // Without this call neither event handler runs, so the record is never requested.
        PlayerModel.Instance._onCallBackInitUserData += OnInitUserData;
        PlayerModel.Instance.OnPlayerUpgrade += OnPlayerUpgrade;
    }

    public void Clear()
    {
        mRewardGrade = 0;
        // After Clear, the next init or upgrade event requests the record again.
        mFuncEnable = false;
    }

    //刷新数据
    public void UpdateGrade()
    {
        GradeReward next = FindNextReward();
        if(next != null)
        {
            // With no reward above the record, it stays unchanged.
            mRewardGrade = next.id;
        }
    }

    #region method

    void RequestDate()
    {
        ServiceRequestAction.requestServer(GradeRewardService.myGradeRewardDto(), "myGradeRewardDto",
                                           delegate(cn.gecko.broadcast.GeneralResponse response)
                                           {
                                               PlayerGradeRewardDto rewardDto = response as PlayerGradeRewardDto;
                                               mRewardGrade = rewardDto.grade;
                                               // Once set, both event handlers return early, so the
                                               // record is requested at most once per Clear.
                                               mFuncEnable = true;
                                               if (OnInitUpgradeRewardEvent != null)
                                               {
                                                   OnInitUpgradeRewardEvent();
                                               }
                                           });
    }


    void OnInitUserData()
    {
        if(mFuncEnable)
        {
            return;
        }

        if (!FunctionPermissionConst.checkFunctionPermission(
                66, false, null))
        {
            return;
        }
        RequestDate();
    }

    void OnPlayerUpgrade(XYPlayerDto dto)
    {
        if (mFuncEnable)
        {
            return;
        }

        if (!FunctionPermissionConst.checkFunctionPermission(
                66, false, null))
        {
            return;
        }
        RequestDate();
    }

    #endregion

}
