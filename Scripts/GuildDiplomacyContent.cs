/*
 * Shows the guild's allies and gates alliance actions by the viewer's rank. It places one
 * AllyGuildCell per alliance under allyGroup, along with buttons to find new allies and to review
 * incoming alliance requests, plus a tip that counts pending requests. InitView subscribes to four
 * GuildModel events and builds the list. The handlers add or hide ally rows, recheck whether the
 * find button accepts clicks, and refresh the request tip and any open request panel. Destroy
 * removes the same four handlers before destroying the view.
 */
using com.obrevel.xy.modules.guild.dto;
using UnityEngine;

using System.Reflection;
using System.Collections.Generic;

public class GuildDiplomacyContent : BaseTabContentView
{
    public UIGrid allyGroup;
    public FindAllyGuildContent findAllyGuildPanel;
    public ApprovalAlliancesContent approvalAlliancesPanel;
    public UIButton approvalAlliancesButton;
    public UIButton findAllyGuildButton;
    public GameObject approvalAlliancesTipsGroup;
    public UILabel countLabel;

    private List<AllyGuildCell> _cells;
    private GameObject allyGuildCellPrefab;

    private void Awake()
    {
        allyGuildCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabGuildContent/Cell/AllyGuildCell") as GameObject;
    }

    public override void InitView(string tabType)
    {
        GuildModel.Instance.OnAddAlliance += OnAddAlliance;
        GuildModel.Instance.OnRemoveAlliance += OnRemoveAlliance;
        GuildModel.Instance.OnAddApprovalAlliance += OnAddApprovalAlliance;
        GuildModel.Instance.OnRemvoeApprovalAlliance += OnRemvoeApprovalAlliance;
        SetGuildDiplomacyInfo();
    }

    private void SetGuildDiplomacyInfo()
    {
        // The list is recreated here, so it only tracks cells added since the last call.
        _cells = new List<AllyGuildCell>();
        GuildDto info = GuildModel.Instance.getMyGuildInfo();
        GuildPlayerDto self = GuildModel.Instance.getSelf();
        // The request button, the tip and the find button are shown only when the viewer's
        // position has an ally value above 0. While the alliance list is full, the find button's
        // collider is disabled, so the button can be visible yet not clickable.
        NGUITools.SetActiveSelf(approvalAlliancesButton.gameObject, self.playerPosition.ally > 0);
        approvalAlliancesTipsGroup.SetActive(self.playerPosition.ally > 0);
        findAllyGuildButton.GetComponentInChildren<BoxCollider>().enabled = !GuildModel.Instance.isAllianceFull();
        NGUITools.SetActiveSelf(findAllyGuildButton.gameObject, self.playerPosition.ally > 0);

        // A null or empty alliance list leaves the group empty.
        if (info.alliances != null && info.alliances.Count > 0)
        {
            for (int i = 0; i < info.alliances.Count; i++)
            {
                AddAllyGuild(info.alliances[i]);
            }
        }
        SetApprovalAlliancesTipsGroup();
    }

    public void SetApprovalAlliancesTipsGroup()
    {
        GuildDto info = GuildModel.Instance.getMyGuildInfo();
        GuildPlayerDto self = GuildModel.Instance.getSelf();

        if (info.approvalAlliances != null && info.approvalAlliances.Count > 0)
        {
            // The tip shows only when requests are pending and the viewer's ally value is above 0,
            // but the count is written either way. For example, 3 pending requests set the label
            // to 3.
            approvalAlliancesTipsGroup.SetActive(true && self.playerPosition.ally > 0);
            countLabel.text = info.approvalAlliances.Count.ToString();
        }
        else
        {
            approvalAlliancesTipsGroup.SetActive(false);
        }
    }

    private void AddAllyGuild(SimpleGuildDto dto)
    {
        GameObject prefab = allyGuildCellPrefab;
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null", true);
            return;
        }
        GameObject itemGO = NGUITools.AddChild(allyGroup.gameObject, prefab);
        AllyGuildCell temp = itemGO.GetComponent<AllyGuildCell>();
        temp.SetData(dto, allyGroup);
        _cells.Add(temp);
        // The grid is repositioned after every added cell so the rows stay laid out.
        allyGroup.Reposition();
    }

    void OnFindAllyGuild()
    {
        findAllyGuildPanel.Show();
    }

    void OnApprovalAlliances()
    {
        approvalAlliancesPanel.Show(this);
    }

    private void OnAddAlliance(SimpleGuildDto dto)
    {
        AddAllyGuild(dto);
        // Rechecked after each change in the alliance count, because that count decides whether
        // the find button accepts clicks.
        findAllyGuildButton.GetComponentInChildren<BoxCollider>().enabled = !GuildModel.Instance.isAllianceFull();
    }

    private void OnRemoveAlliance(string guildId)
    {
        findAllyGuildButton.GetComponentInChildren<BoxCollider>().enabled = !GuildModel.Instance.isAllianceFull();
        // Only the first cell whose guildId matches is hidden, and then the method returns. The
        // cell stays in _cells, and the grid is repositioned after hiding it.
        for (int i = 0; i < _cells.Count; i++)
        {
            if (_cells[i].GetData().guildId == guildId)
            {
                if (_cells[i].gameObject != null)
                {
                    NGUITools.SetActiveSelf(_cells[i].gameObject, false);
                    allyGroup.Reposition();
                    return;
                }
            }
        }
    }

    private void OnAddApprovalAlliance()
    {
        SetApprovalAlliancesTipsGroup();
        // The request panel is re-shown only when it is already open. This refreshes its contents
        // after a change without opening it on the viewer.
        if (NGUITools.GetActive(approvalAlliancesPanel.gameObject))
        {
            approvalAlliancesPanel.Show(this);
        }
    }

    private void OnRemvoeApprovalAlliance(string guildId)
    {
        SetApprovalAlliancesTipsGroup();
        if (NGUITools.GetActive(approvalAlliancesPanel.gameObject))
        {
            approvalAlliancesPanel.Show(this);
        }
    }


    public override void Destroy()
    {
        GuildModel.Instance.OnAddAlliance -= OnAddAlliance;
        GuildModel.Instance.OnRemoveAlliance -= OnRemoveAlliance;
        GuildModel.Instance.OnRemvoeApprovalAlliance -= OnRemvoeApprovalAlliance;
        GuildModel.Instance.OnAddApprovalAlliance -= OnAddApprovalAlliance;
        // Lets any component on this object react to the teardown. DontRequireReceiver avoids an
        // error when no component handles OnResourceDestroy.
        SendMessage("OnResourceDestroy", SendMessageOptions.DontRequireReceiver);
        NGUITools.Destroy(gameObject);
    }
}
