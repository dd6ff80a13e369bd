/*
 * Drives a gathering NPC: it shows a pulsing effect and enables its collider only while an
 * accepted mission needs the item this NPC yields, and when triggered it runs a progress bar and
 * then a collect request to the server. AfterInit runs after a model load; it subscribes
 * OnMissionUpdate to the mission update and add events, spawns the effect, and scans accepted
 * missions with status 1 for type 27 and type 24 conditions. OnMissionUpdate repeats that match
 * for each mission as it changes. isInMission is the state these checks share with DoTrigger,
 * which refuses mission-limited collection while it is false. Destroy unsubscribes both events
 * before the base teardown.
 */
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.mission;
using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.mission.data;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.game.dto;



public class CollectUnit : TriggerNpcUnit
{
    //点击不点击自己 这个用来发协议
    public bool isInMission = false;

    //就是一个闪着的盒子对了

    private GameObject CollectEffect = null;
    public CollectUnit()
    {
    }

    protected override bool NeedTrigger()
    {
        return true;
    }

    protected override string GetDefaultNpcStyle()
    {
        return "collect_01";
    }
    /// <summary>
    /// Hero position stored by MarkFirstTouchPosition; it stays the zero vector until then, and
    /// DoTrigger only uses it when both x and z are non-zero.
    /// </summary>
    Vector3 _firstTouchPosition;

    protected override void AfterInit()
    {
        // A non-null effect means the model was reloaded, so the event subscriptions, effect
        // spawn, PopoTrigger setup and name mark are all skipped rather than repeated.
        if (CollectEffect != null) { return; }
        MissionManager.Instance.GetMinssionModel().callMissionUpdate += new MissionModel.Event_Mission_Update(OnMissionUpdate);
        MissionManager.Instance.GetMinssionModel().callMissionAdd += new MissionModel.Event_Mission_Add(OnMissionUpdate);

        ResourcePoolManager.Instance.Spawn("ArtResources/Prefabs/Effect/Common/Eff_game/eff_game_GatherNPC",
        delegate(UnityEngine.Object inst)
        {
            GameObject obj = inst as GameObject;
            // A pooled instance is parented under the container only when no effect exists yet;
            // the mission scan below runs in either case.
            if (CollectEffect == null)
            {
                CollectEffect = Utility.AddPoolChild(GetUnitGO(), obj, 0, 0, 0);
                CollectEffect.name = "CollectEffect";
            }
            // The scan runs inside the spawn callback, so it starts only once the effect has
            // loaded; IfGetNpcIsNpcCollect would do nothing before that.
            List<PlayerMissionDto> PlayerMissionDto_Accepted = MissionManager.Instance.GetMinssionModel().GetAcceptedmissions();

            for (int i = 0, max = PlayerMissionDto_Accepted.Count; i < max; i++)
            {
                // Only missions with status 1 can show this NPC; every other status is skipped
                // here.
                if (PlayerMissionDto_Accepted[i].status != 1)
                {
                    continue;
                }

                List<SubmitCondition> submitConditionArray = PlayerMissionDto_Accepted[i].mission.submitConditions.submitConditionArray;

                if (submitConditionArray == null || submitConditionArray.Count == 0)
                {
                    continue;
                }

                for (int j = 0, max2 = submitConditionArray.Count; j < max2; j++)
                {
                    if (submitConditionArray[j] is SubmitCondition_27)
                    {
                        SubmitCondition_27 submitCondition_27 = submitConditionArray[j] as SubmitCondition_27;

                        if (submitCondition_27 == null)
                        {
                            continue;
                        }

                        // A type 27 condition counts only when its npcCollection is an
                        // NpcCollection; the match itself is by item id, not by NPC id.
                        if (submitCondition_27.npcCollection is NpcCollection)
                        {
                            NpcCollection tempNpcCollection = submitCondition_27.npcCollection as NpcCollection;
                            IfGetNpcIsNpcCollect(tempNpcCollection, true);//如果是同一个id 显示
                        }
                    }
                    else if (submitConditionArray[j] is SubmitCondition_24)
                    {
                        SubmitCondition_24 submitCondition_24 = submitConditionArray[j] as SubmitCondition_24;
                        if (submitCondition_24 == null)
                        {
                            continue;
                        }

                        IfGetNpcIsNpcCollect(submitCondition_24.npcCollection, true);//如果是同一个id 显示
                    }
                }
            }

            // No accepted mission matched but collection is mission-limited: the collider is
            // disabled and the effect hidden, so the NPC can neither be clicked nor seen as
            // gatherable.
            NpcCollection npcCollectionT = _npc as NpcCollection;
            if (!isInMission && npcCollectionT.missionLimit)
            {
                if (GetNpcCollider() != null)
                {
                    GetNpcCollider().enabled = false;
                }

                //什么都不做 特效不能点击
                if (CollectEffect == null)
                {
                    return;
                }

                CollectEffect.SetActive(false);
            }
        }, ResourcePoolManager.PoolType.DESTROY_CHANGE_SCENE);

        // PopoTrigger gets the container transform, the hero transform and the config, then is
        // enabled.
        PopoTrigger popoTrigger = AppUtils.GetComponent<PopoTrigger>(_unitGameObject);
        popoTrigger.unitGameObjectTrans = _unitGameObject.transform;
        popoTrigger.heroPlayerTrans = _heroPlayer.transform;
        popoTrigger.npcConfigInfo = _npcConfig;
        popoTrigger.enabled = true;

        AppUtils.GetComponent<NpcNameAndMissionMark>(_unitGameObject).SetNpcData(GetNpc());
    }

    /// <summary>
    /// Compares the item id in the mission's collection with this NPC's own item id, reading both
    /// from logicParam as NpcCollectionParam_1. Example: the mission names item 5 and this NPC
    /// yields item 5, so isInMission becomes b and the collider and effect are switched to b; with
    /// item 7 nothing changes. Without an effect the call changes nothing at all.
    /// </summary>
    private void IfGetNpcIsNpcCollect(NpcCollection tempNpcCollection, bool b)
    {
        if (CollectEffect == null)
        {
            return;
        }

        int npcInMissionItemId = (tempNpcCollection.logicParam as NpcCollectionParam_1).itemId;

        if (GetNpc() is NpcCollection)
        {
            NpcCollection thisNpcCollection = GetNpc() as NpcCollection;
            if (thisNpcCollection == null)
            {
                return;
            }

            NpcCollectionParam_1 tempParam = thisNpcCollection.logicParam as NpcCollectionParam_1;

            if (tempParam == null)
            {
                return;
            }

            int thisNpcItemId = tempParam.itemId;

            if (thisNpcItemId == npcInMissionItemId)//如果是当前Npc
            {
                // isInMission is updated even when the model is not loaded yet; the collider and
                // effect are only switched once both the model and the effect exist.
                isInMission = b;

                if (GetNpcUnitGO() == null || CollectEffect == null)
                {
                    return;
                }

                if (GetNpcCollider() != null)
                {
                    GetNpcCollider().enabled = b;
                }
                CollectEffect.SetActive(b);
            }
        }
    }

    /// <summary>
    /// A matching item is shown when the mission has status 1 and hidden for any other status, so
    /// finishing or dropping the mission hides the NPC again.
    /// </summary>
    private void OnMissionUpdate(PlayerMissionDto missionDto)
    {
        List<SubmitCondition> submitConditionArray = missionDto.mission.submitConditions.submitConditionArray;

        if (submitConditionArray == null || submitConditionArray.Count == 0)
        {
            return;
        }

        //找到是27 任务 然后确定 任务状态
        for (int i = 0, Maxi = submitConditionArray.Count; i < Maxi; i++)
        {
            if (submitConditionArray[i] is SubmitCondition_27)
            {
                SubmitCondition_27 submitCondition_27 = submitConditionArray[i] as SubmitCondition_27;

                if (submitCondition_27 == null)
                {
                    // A failed cast here ends the whole scan, so later conditions in this mission
                    // are not checked.
                    return;
                }

                NpcCollection tempNpcCollection = submitCondition_27.npcCollection as NpcCollection;

                if (missionDto.status == 1)
                {
                    IfGetNpcIsNpcCollect(tempNpcCollection, true);//如果是同一个id 显示
                }
                else
                {
                    IfGetNpcIsNpcCollect(tempNpcCollection, false);
                }
            }
            else if (submitConditionArray[i] is SubmitCondition_24)
            {
                SubmitCondition_24 submitCondition_24 = submitConditionArray[i] as SubmitCondition_24;

                if (missionDto.status == 1)
                {
                    IfGetNpcIsNpcCollect(submitCondition_24.npcCollection, true);//如果是同一个id 显示
                }
                else
                {
                    IfGetNpcIsNpcCollect(submitCondition_24.npcCollection, false);
                }
            }
        }
    }

    private void NeedFaceToHero()
    {
        NpcCollection npcCollection = _npc as NpcCollection;
    }

    /// <summary>
    /// Turns the container toward the hero and then keeps only the Y angle, so the NPC turns
    /// without tilting.
    /// </summary>
    public void FaceToHero()
    {
        Vector3 playerPos = _heroPlayer.transform.position;
        Transform npcTransform = _unitGameObject.transform;
        npcTransform.LookAt(playerPos);
        npcTransform.eulerAngles = new Vector3(0, npcTransform.eulerAngles.y, 0);
    }

    /// <summary>
    /// Stored for DoTrigger, which stops the hero at this position.
    /// </summary>
    public void MarkFirstTouchPosition()
    {
        _firstTouchPosition = _heroPlayer.transform.position;
    }

    /// <summary>
    /// Order: the base trigger runs, the guide path is cleared, the hero stops at the recorded
    /// touch position if one exists, resets its path, idles and turns to face the NPC on yaw only.
    /// Only after that is the mission limit checked, so a refused collection still stops and turns
    /// the hero. Otherwise the progress bar opens with the NPC's waitTime and text and calls
    /// AfterInitProgressBar when it finishes.
    /// </summary>
    public override void DoTrigger()
    {
        base.DoTrigger();

        MissionGuidePathFinder.Instance.ClearNpcPath();

        PlayerView playerView = _heroPlayer.GetComponent<PlayerView>();

        if (_firstTouchPosition.x != 0 && _firstTouchPosition.z != 0)
        {
            playerView.StopWalk(_firstTouchPosition);
        }

        playerView.ResetPath();
        playerView.PlayIdleAnimation();
        _heroPlayer.transform.LookAt(_unitGameObject.transform);
        _heroPlayer.transform.eulerAngles = new Vector3(0, _heroPlayer.transform.eulerAngles.y, 0);

        NpcCollection npcCollection = _npc as NpcCollection;

        if (!isInMission && npcCollection.missionLimit)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("暂不能采集"));
            return;
        }

        //再发协议
        ProxyInitProgressBar.Open(npcCollection.waitTime, npcCollection.collectContent, AfterInitProgressBar);
    }
	
	/// <summary>
	/// logicId 2 sends the collect request with battle handlers, and the response is played as a
	/// GameVideo; any other logicId uses the item handlers. The bar is closed right after sending,
	/// and also when _npc is not an NpcCollection and nothing was sent.
	/// </summary>
	private void AfterInitProgressBar()
	{
		NpcCollection npcCollection = _npc as NpcCollection;
		if (npcCollection != null)
        {
            if (npcCollection.logicId == 2)
            {
                ServiceRequestAction.requestServer(SceneService.collect(npcCollection.id), "",
                                                                   onBattleGameVideo, onBattleError);
            }
            else 
            {
                ServiceRequestAction.requestServer(SceneService.collect(npcCollection.id), "",
                                                                  GetCollectGoodSuccess, GetCollectGoodFail);
            }
		}
	    ProxyInitProgressBar.Close();
	}

    private void GetCollectGoodSuccess(GeneralResponse e)
    {
        // 触发采集后剧情
        SceneStoryManager.Instance.TriggerStory(6, _npc.id);
    }

    private void GetCollectGoodFail(ErrorResponse e)
    {
        TipManager.AddRedTip(e.message.ToString());
    }

    private void onBattleGameVideo(GeneralResponse response)
    {
        GameVideo gamevideo = (GameVideo)response;

        BattleManager.Instance.PlayBattle(gamevideo);
    }

    private void onBattleError(ErrorResponse response)
    {
        // Re-enables this component and NpcView's shared trigger flag so the player can try again,
        // then shows and logs the server message.
        this.enabled = true;
        NpcView.EnableTrigger = true;
        TipManager.AddRedTip(response.message);
        GameDebuger.Log(response.message);
    }

    public override void SetActiveUnit(bool showNpc)
    {
        base.SetActiveUnit(showNpc);
    }

    /// <summary>
    /// PopoTrigger is removed before the base teardown destroys the container. Unsubscribing with
    /// fresh delegates works because delegate equality compares target and method.
    /// </summary>
    public override void Destroy()
    {
        UnityEngine.Object.Destroy(AppUtils.GetComponent<PopoTrigger>(_unitGameObject));//此脚本没有instance  只有destroy
        MissionManager.Instance.GetMinssionModel().callMissionUpdate -= new MissionModel.Event_Mission_Update(OnMissionUpdate);
        MissionManager.Instance.GetMinssionModel().callMissionAdd -= new MissionModel.Event_Mission_Add(OnMissionUpdate);
        base.Destroy();
    }
}
