/*
 * Fills an activity tab with reward cells cloned from one pooled prefab into a grid, and sets the
 * title, time and summary labels. InitView picks the layout. Several activities get one cell each.
 * A single activity with more than one reward tier gets one cell per tier. Anything else gets a
 * single cell. Both addActivity overloads share the clone, name, fill and reposition steps, while
 * OnPayBtn closes the activities module and opens the pay module.
 */
using UnityEngine;
using cn.gecko.player.data;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.receive.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.services;

public class ActivityController : BaseActivitesTabContentView
{
    public UILabel titlelbl;
    public UILabel timelbl;
    public UILabel summarylbl;
    public UIGrid itemGroup;

    /// <summary>
    /// Template fetched once in Awake and cloned by every addActivity call, so Awake has to run
    /// before InitView adds any cell.
    /// </summary>
    GameObject prefab;
    void Awake() {
        prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/OperatingActivities/ItemCell/RewardCell") as GameObject;
    }

    public override void InitView(ActivityLogicTypeVO logicType, System.Collections.Generic.List<ActivityDto> activities)
    {
        titlelbl.text = logicType.subject;
        ActivityDto dto = null;
        if (activities != null && activities.Count > 0)
        {
            // With several activities the first one supplies the dates and description set below,
            // but every activity in the list gets its own cell.
            if (activities.Count > 1)
            {
                dto = activities[0];
                for (int i = 0; i < activities.Count; i++)
                {
                    addActivity(activities[i]);
                }
            }
            else
            {
                dto = activities[0];
                // A single activity is split per tier only with two or more tiers; with one tier
                // or a null or empty tier list it falls through to one activity cell.
                if (dto.rewardItemDto != null && dto.rewardItemDto.Count > 1)
                {
                    for (int i = 0; i < dto.rewardItemDto.Count; i++)
                    {
                        if (dto.activityPlayerRanks != null)
                        {
                            bool isHave = false;
                            // Pairs the tier with player rank entries of the same rank; each
                            // matching entry adds its own cell, and a tier with no match gets a
                            // cell with a null player. Example: tiers ranked 1, 2, 3 and one entry
                            // at rank 2 give cells (1, null), (2, entry), (3, null).
                            foreach (ActivityPlayerRankDto item in dto.activityPlayerRanks)
                            {
                                if (item.rank == dto.rewardItemDto[i].rank)
                                {
                                    isHave = true;
                                    addActivity(dto, dto.rewardItemDto[i], item);
                                }
                            }
                            if (!isHave)
                            {
                                addActivity(dto, dto.rewardItemDto[i], null);
                            }
                        }
                        else
                        {
                            addActivity(dto, dto.rewardItemDto[i], null);
                        }
                        
                    }
                }
                else
                {
                    addActivity(dto);
                }
            }
        }
        // dto stays null only for a null or empty list; then the time label gets the untimed text
        // and the summary comes from the logic type.
        if (dto == null)
        {
            timelbl.text = I18nMessagesManager.gettext("不限时");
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

    void addActivity(ActivityDto dto, ActivityRewardItemDto rewardItemDto, ActivityPlayerRankDto player)
    {
        GameObject g = NGUITools.AddChild(itemGroup.gameObject, prefab);
        RewardCell itemCell = g.GetComponent<RewardCell>();
        // Tier cells are named by rank, whereas activity cells are named by activity id.
        itemCell.gameObject.name = rewardItemDto.rank.ToString();
        itemCell.setData(dto, rewardItemDto, player);
        itemGroup.Reposition();
    }

    void OnPayBtn()
    {
        ProxyOperatingActivitiesModule.Close();
        ProxyPayModule.Open(-10);
    }
}
