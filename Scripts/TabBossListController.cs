/*
 * Builds the boss tab: on Start it asks the server for scene boss info, sorts the bosses it gets
 * back, adds one BossListItem per boss to bossItemTable and selects the first. Each row gets two
 * callbacks, one for selection and one for its timer. Selecting a row moves the highlight, fills
 * the reward slots from the boss's first fall item, updates the model texture, hides the item tip
 * and sets the killer label. m_BossListItem is the selection state that both callbacks read. The
 * reward slots are created once and reused across selections.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using cn.gecko.broadcast;
using cn.gecko.player.data;
using com.obrevel.xy.services;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.pet.data;

public class TabBossListController : MonoBehaviour
{

    public UILabel bossNameLbl;//boss名字

    public UILabel killerName;//击杀者

    public UITable bossItemTable;//boss列表table

    public UITable rewardItemTable;//掉落table

    public BossPetTextureCellPrefab petTexture;//动态boss模型

    private const string bossListItemAdress = "Prefabs/Module/MainView/TabView/TabDailyContent/BossListUI/BossListItem";//boss选择item prefab地址

    /// <summary>
    /// Template loaded in Awake; every boss row is cloned from it, and Start calls SetData only
    /// after Awake has run.
    /// </summary>
    private GameObject bossListItemPrefab;//boss选择item

    /// <summary>
    /// Currently highlighted row; null until the first list response arrives, and changed only
    /// through CallBackSelectBossListItem.
    /// </summary>
    private BossListItem m_BossListItem;//当前选中的boss item

    private string rewardItemPrefabAddress = "Prefabs/Module/ShowItemPanel/ShowItemPrefab";//掉落item地址

    private GameObject rewardItemPrefab;//掉落item

    /// <summary>
    /// Reward slots, created six at a time on the first selection that has drops, then only shown
    /// or hidden.
    /// </summary>
    private List<ShowItemPrefabController> showItemPrefabList;//掉落物品缓存

    public ShowItemTipController itemTipController;//详细信息面板


    void Awake()
    {
        // Both prefabs are fetched once here; a missing one is only logged, and later AddChild
        // calls use whatever was returned.
        bossListItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(bossListItemAdress) as GameObject;
        if (bossListItemPrefab == null)
        {
            GameDebuger.Log("can't find BossListItem", true);
        }
        rewardItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(rewardItemPrefabAddress) as GameObject;
        if (rewardItemPrefab == null)
        {
            GameDebuger.Log("can't find rewardItemPrefab", true);
        }
    }

    void Start()
    {
        SetData();//设置数据
    }

    public void SetData()
    {
        // The reply arrives later: success builds the list, and failure shows the server message
        // as a red tip.
        ServiceRequestAction.requestServer(SceneService.sceneBossInfo(), I18nMessagesManager.gettext("获取场景中的boss信息"), GetSceneBossInfoSuccess, GetSceneBossInfoFail);
    }

    private void GetSceneBossInfoSuccess(GeneralResponse e)
    {
        // Stops if the table reference is null when the response comes back.
        if (bossItemTable == null) return;
        DataList mDataList = e as DataList;

        // Copies the items into a typed list so they can be ordered by SortSceneBossList before
        // any row is built.
        List<SceneBossDto> mSortList = new List<SceneBossDto>();
        for (int i = 0; i < mDataList.items.Count; i++)
        {
            SceneBossDto bossDto = mDataList.items[i] as SceneBossDto;
            mSortList.Add(bossDto);
            mSortList.Sort(SortSceneBossList);
        }

        for (int i = 0; i < mSortList.Count; i++)
        {
            SceneBossDto bossDto = mSortList[i];
            if (bossDto == null) continue;
            GameObject mBossItemObj = NGUITools.AddChild(bossItemTable.gameObject, bossListItemPrefab);
            if (mBossItemObj == null) return;
            mBossItemObj.GetComponent<BossListItem>().SetSceneBossDto(bossDto, CallBackSelectBossListItem, CallBackBossItemTimeUp);
            // Selecting the first entry in sorted order runs the full selection path, so its
            // drops, model and killer show without a click.
            if (i == 0)//默认选择第一个
            {
                CallBackSelectBossListItem(mBossItemObj.GetComponent<BossListItem>());
            }
        }
        // Layout is requested once, after all rows have been added.
        bossItemTable.GetComponent<UITable>().repositionNow = true;
    }

    /// <summary>
    /// Acts only when the expired boss is the selected one: it hides the kill-state sprite and sets
    /// that cached dto's status to 1, so later status checks on it see the new value.
    /// </summary>
    private void CallBackBossItemTimeUp(int sceneBossId_)
    {
        if (m_BossListItem._sceneBossDto.sceneBossId == sceneBossId_)//当前选中项计时结束
        {
            petTexture.killStateSprite.gameObject.SetActive(false);
            m_BossListItem._sceneBossDto.status = 1;
        }
    }


    /// <summary>
    /// 排序boss列表
    /// 根据boss状态、刷新时间、怪物等级排序
    /// </summary>
    /// <param name="bossDto_1"></param>
    /// <param name="bossDto_2"></param>
    /// <returns></returns>
    private int SortSceneBossList(SceneBossDto bossDto_1, SceneBossDto bossDto_2)
    {
        // Status decides the order only when the two differ and one of them is 1, with the lower
        // status first: 1 comes before 2, but 0 comes before 1. Statuses 2 and 3 fall through to
        // the time comparison.
        if (bossDto_1.status != bossDto_2.status)
        {
            if (bossDto_1.status == 1 || bossDto_2.status == 1)//与可挑战或已击杀排序
            {
                return bossDto_1.status.CompareTo(bossDto_2.status);
            }
        }
        // Times are compared after dividing by 1000 and flooring. 4500 and 4900 both give 4, so
        // grade decides, with the higher tollgate grade first. 4500 against 5100 gives 4 and 5,
        // and the raw values then order them ascending. If either id is not an NpcMonster, the
        // pair counts as equal.
        if (Mathf.FloorToInt((float)(bossDto_1.refreshTimeRemain / 1000)) == Mathf.FloorToInt((float)(bossDto_2.refreshTimeRemain / 1000)))//上一排序相同时，根据怪物等级排序
        {
            Npc npc1 = DataCache.getDtoByCls<Npc>(bossDto_1.sceneBossId);
            Npc npc2 = DataCache.getDtoByCls<Npc>(bossDto_2.sceneBossId);

            if (npc1 is NpcMonster && npc2 is NpcMonster)
            {
                return -(npc1 as NpcMonster).tollgate.grade.CompareTo((npc2 as NpcMonster).tollgate.grade);
            }
        }
        else//按照时间排序
        {
            return bossDto_1.refreshTimeRemain.CompareTo(bossDto_2.refreshTimeRemain);
        }
        return 0;
    }


    /// <summary>
    /// 点击boss列表项
    /// </summary>
    /// <param name="bossListItem_"></param>
    private void CallBackSelectBossListItem(BossListItem bossListItem_)
    {
        // Clears the old highlight before taking the new item; passing null only deselects.
        if (m_BossListItem != null)
        {
            m_BossListItem.SetSelect(false);
        }
        m_BossListItem = bossListItem_;
        if (m_BossListItem != null)
        {
            m_BossListItem.SetSelect(true);
            // The drops, model texture, tip and killer label are all driven from the selected
            // row's dto.
            SetSelectBossItemDto(m_BossListItem._sceneBossDto.sceneBossId);
            SetPetTexture(m_BossListItem._sceneBossDto);
            SetTipActive(false);//隐藏掉落详细
            SetKillName(m_BossListItem._sceneBossDto);
        }
    }


    /// <summary>
    /// 设置击杀者
    /// 当没击杀者或boss已刷新50%后，设置为空
    /// </summary>
    /// <param name="sceneBossDto_"></param>
    private void SetKillName(SceneBossDto sceneBossDto_)
    {
        // A missing killer name clears the label. With a name, statuses 2 and 3 still clear it
        // once less than half the refresh time remains: 20 of 60 gives 0.33 and clears it, while
        // 40 of 60 gives 0.67 and shows the name in the highlight colour.
        if (string.IsNullOrEmpty(sceneBossDto_.killedByName))
        {
            killerName.text = string.Empty;
        }
        else
        {
            if (sceneBossDto_.status == 2 || sceneBossDto_.status == 3)
            {
                if ((float)sceneBossDto_.refreshTimeRemain / (float)sceneBossDto_.bossRefreshTime < 0.5f)//当剩余时间少于一半时
                {
                    killerName.text = string.Empty;
                    return;
                }
            }
            //其他情况
            killerName.text = I18nMessagesManager.gettext("击杀者： [f1b74c]") + sceneBossDto_.killedByName + "[-]";
        }
    }


    /// <summary>
    /// 设置当前选中boss的掉落
    /// </summary>
    /// <param name="bossId_"></param>
    private void SetSelectBossItemDto(int bossId_)
    {
        // Unknown or non-monster ids leave the previous rewards and name on screen; for a monster,
        // the old slots are hidden first, so a boss without a fall group shows none.
        Npc npc = DataCache.getDtoByCls<Npc>(bossId_);
        if (npc == null) return;
        if (npc is NpcMonster)
        {
            NpcMonster bossMonsterDto = npc as NpcMonster;
            if (showItemPrefabList != null)
            {
                for (int i = 0; i < showItemPrefabList.Count; i++)
                {
                    showItemPrefabList[i].gameObject.SetActive(false);
                }
            }
            FallGroup fallGroup = DataCache.getDtoByCls<FallGroup>(bossMonsterDto.fallGroupId);
            if (fallGroup == null) return;
            if (fallGroup.fallItemId.Count > 0)
            {
                // Only the first fall item of the group is displayed.
                FallItem fallItem = DataCache.getDtoByCls<FallItem>(fallGroup.fallItemId[0]);
                if (fallItem == null) return;
                //生成掉落
                if (showItemPrefabList == null)
                {
                    showItemPrefabList = new List<ShowItemPrefabController>();
                    // Six slots are created once, and later bosses reuse them.
                    for (int i = 0; i < 6; i++)//初始生成6个
                    {
                        GameObject mShowItemObj = NGUITools.AddChild(rewardItemTable.gameObject, rewardItemPrefab);
                        showItemPrefabList.Add(mShowItemObj.GetComponent<ShowItemPrefabController>());
                    }
                }
                if (showItemPrefabList == null) return;
                // Slot i shows item i while the fall item has that many ids: 4 ids fill slots 1 to
                // 4 and hide 5 and 6, while 8 ids fill all six and the last two are never shown. A
                // count of 0 keeps the number label empty.
                for (int i = 1; i <= showItemPrefabList.Count; i++)
                {
                    if (fallItem.itemId.Count >= i)
                    {
                        showItemPrefabList[i - 1].gameObject.SetActive(true);
                        showItemPrefabList[i - 1].SetData(fallItem.itemId[i - 1], itemCount: 0, _callBackSelectItem: CallBackSelectRewardItem, _callBackHideTipPanel: CallBackHideTipPanel);
                    }
                    else
                    {
                        showItemPrefabList[i - 1].gameObject.SetActive(false);
                    }
                }
            }
            // style is parsed as a pet id, and the name label is updated only if that pet exists.
            Pet bossPet = DataCache.getDtoByCls<Pet>(int.Parse(bossMonsterDto.style));
            if (bossPet == null) return;
            bossNameLbl.text="[f1b74c]"+ npc.name;
        }

        rewardItemTable.repositionNow = true;//重新整理掉落

    }

    /// <summary>
    /// 根据品质排序
    /// </summary>
    /// <param name="id_1"></param>
    /// <param name="id_2"></param>
    /// <returns></returns>
    private int SortFaillItemId(int id_1, int id_2)
    {
        GeneralItem gItem1 = DataCache.getDtoByCls<GeneralItem>(id_1);
        GeneralItem gItem2 = DataCache.getDtoByCls<GeneralItem>(id_2);
        if (gItem1 is XYItem && gItem2 is XYItem)
        {
            return (gItem1 as XYItem).quality.CompareTo((gItem2 as XYItem).quality);
        }
        return 0;
    }

    /// <summary>
    /// 设置当前选中boss的模型
    /// </summary>
    /// <param name="sceneBossDto_"></param>
    private void SetPetTexture(SceneBossDto sceneBossDto_)
    {
        if (petTexture == null) return;
        petTexture.SetBossPetTextrueCell(sceneBossDto_);
    }


    /// <summary>
    /// 点击掉落item的回调函数
    /// </summary>
    /// <param name="showItemPrefabController_"></param>
    private void CallBackSelectRewardItem(ShowItemPrefabController showItemPrefabController_)
    {
        if (itemTipController == null) return;
        SetTipActive(true);
        itemTipController.SetData(showItemPrefabController_.generalItem);
        // Places the tip at the clicked slot, 10 units lower, with z set to -5.
        itemTipController.transform.localPosition = new Vector3(showItemPrefabController_.transform.localPosition.x, showItemPrefabController_.transform.localPosition.y - 10, -5f);
    }

    private void CallBackHideTipPanel()
    {

    }

    private void GetSceneBossInfoFail(ErrorResponse e)
    {
        TipManager.AddRedTip(e.message);
    }

    private void SetTipActive(bool b)
    {
        if (itemTipController == null) return;
        itemTipController.gameObject.SetActive(b);
    }


    /// <summary>
    /// Hides the item tip, with the same effect as SetTipActive(false).
    /// </summary>
    private void OnClickBgCollider()
    {
        if (itemTipController == null) return;
        itemTipController.gameObject.SetActive(false);
    }

}
