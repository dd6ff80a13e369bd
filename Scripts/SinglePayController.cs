/*
 * Lists every single-payment activity as a reward cell in a grid and shows the first activity's
 * reward period and description. OnPayBtn closes the activities module and opens the pay module.
 */
using UnityEngine;
using cn.gecko.player.data;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.receive.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.services;

//单笔充值
public class SinglePayController : BaseActivitesTabContentView
{
    public UILabel summarylbl;
    public UILabel timelbl;
    public UIGrid itemGroup;

    /// <summary>
    /// Template fetched once in Awake and cloned for each activity, so Awake must run before
    /// InitView.
    /// </summary>
    GameObject prefab;
    void Awake() {
        prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/OperatingActivities/ItemCell/RewardCell") as GameObject;
    }

    public override void InitView(ActivityLogicTypeVO logicType, System.Collections.Generic.List<ActivityDto> activities)
    {
        ActivityDto dto = null;
        // Each activity gets a cell named by its id, and the first activity supplies the labels
        // set below.
        if (activities != null && activities.Count > 0)
        {
            dto = activities[0];
            for (int i = 0; i < activities.Count; i++)
            {
                addActivity(activities[i]);
            }
        }
        // With no activities the summary falls back to the logic type's text and the time label
        // keeps whatever it held.
        if (dto == null)
        {
            summarylbl.text = logicType.summary;
        }
        else
        {
            timelbl.text = AppUtils.toText(I18nMessagesManager.gettext("{} 至 {}\n\n"), DateUtil.getActivityDate(dto.rewardBeginTime), DateUtil.getActivityDate(dto.rewardEndTime));
            summarylbl.text = dto.descs;
        }
        
    }

    void addActivity(ActivityDto dto)
    {
        GameObject g = NGUITools.AddChild(itemGroup.gameObject, prefab);
        RewardCell itemCell = g.GetComponent<RewardCell>();
        itemCell.gameObject.name = dto.id.ToString();
        itemCell.setData(dto);
        itemGroup.Reposition();
    }

    void OnPayBtn()
    {
        ProxyOperatingActivitiesModule.Close();
        ProxyPayModule.Open(-10);
    }
}
