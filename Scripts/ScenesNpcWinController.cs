/*
 * Fills an NPC button list once, when the object starts. `Start` sorts the active NPC units of the
 * current NPC view into per-type lists. It adds the cycle-mission NPCs first, in dictionary
 * enumeration order, and then the general NPCs sorted by `NpcCompare`. Each `AddNpcUnit` call
 * instantiates the cell prefab under `npcGroup` and re-lays out both the grid and the outer table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.scene.data;

public class ScenesNpcWinController : MonoBehaviour
{
    public UITable npcAndPlayerGroup;

    public UIGrid npcGroup;

    private GameObject _npcPrefab;

    private void Awake()
    {
        // Loaded in `Awake` so the prefab exists when `Start` adds cells. If it is null,
        // `AddNpcUnit` logs and adds nothing.
        _npcPrefab = (ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/ScenesNpc/NPCButtonCell") as GameObject);
    }

    private void Update()
    {
    }

    private void Start()
    {
        NpcView npcView = WorldManager.Instance.GetNpcView();
        Dictionary<int, INpcUnit> npcs = npcView.GetNpcs();
        List<NpcCycleMission> list = new List<NpcCycleMission>();
        List<NpcGeneral> list2 = new List<NpcGeneral>();
        List<NpcDoubleTeleport> list3 = new List<NpcDoubleTeleport>();
        foreach (INpcUnit current in npcs.Values)
        {
            // Inactive units are skipped, and active NPCs of none of the three checked types are
            // dropped.
            if (current.isActiveUnit())
            {
                if (current.GetNpc() is NpcGeneral)
                {
                    list2.Add(current.GetNpc() as NpcGeneral);
                }
                else if (current.GetNpc() is NpcCycleMission)
                {
                    list.Add(current.GetNpc() as NpcCycleMission);
                }
                else if (current.GetNpc() is NpcDoubleTeleport)
                {
                    list3.Add(current.GetNpc() as NpcDoubleTeleport);
                }
            }
        }
        foreach (Npc current2 in list)
        {
            AddNpcUnit(current2);
        }
        // General NPCs are ordered by `NpcCompare`. `List.Sort` is unstable, so NPCs that compare
        // equal may come out in any order.
        list2.Sort(new Comparison<NpcGeneral>(NpcCompare));
        foreach (Npc current3 in list2)
        {
            AddNpcUnit(current3);
        }
    }

    private void AddNpcUnit(Npc npc)
    {
        GameObject gameObject = this._npcPrefab;
        if (gameObject == null)
        {
            GameDebuger.Log("prefab == null", true);
            return;
        }
        GameObject gameObject2 = NGUITools.AddChild(this.npcGroup.gameObject, gameObject);
        NPCButtonCell componentInChildren = gameObject2.GetComponentInChildren<NPCButtonCell>();
        componentInChildren.setData(npc);
        // The grid is repositioned after each addition so its layout includes the new cell, then
        // the outer table so it accounts for the grid's new size. This means one layout pass per
        // NPC.
        this.npcGroup.Reposition();
        this.npcAndPlayerGroup.Reposition();
    }

    private void AddTteleportUnit(Npc npc)
    {
        GameObject gameObject = this._npcPrefab;
        if (gameObject == null)
        {
            GameDebuger.Log("prefab == null", true);
            return;
        }
        GameObject gameObject2 = NGUITools.AddChild(this.npcGroup.gameObject, gameObject);
        NPCButtonCell componentInChildren = gameObject2.GetComponentInChildren<NPCButtonCell>();
        componentInChildren.setData(npc);
        this.npcGroup.Reposition();
        this.npcAndPlayerGroup.Reposition();
    }

    public void Reposition()
    {
    }

    private void OnGroupReposition()
    {
        if (npcAndPlayerGroup != null)
        {
            npcAndPlayerGroup.Reposition();
        }
    }

    public void Distory()
    {
    }

    /// <summary>
    /// Sorts by the first `npcFunctionId`, descending. For example, first ids 5 and 2 give -1, so
    /// the NPC with 5 comes first. NPCs with any function ids go before those without.
    /// </summary>
    public static int NpcCompare(NpcGeneral lhs, NpcGeneral rhs)
    {
        if (lhs.npcFunctionId != null && lhs.npcFunctionId.Count > 0 && rhs.npcFunctionId != null && rhs.npcFunctionId.Count > 0)
        {
            if (lhs.npcFunctionId[0] > rhs.npcFunctionId[0])
            {
                return -1;
            }
            if (lhs.npcFunctionId[0] < rhs.npcFunctionId[0])
            {
                return 1;
            }
            return 0;
        }
        else
        {
            // An empty list is treated like null on both sides: (null or empty, non-empty) returns 1,
            // and (non-empty, null or empty) returns -1.
            if ((lhs.npcFunctionId == null || lhs.npcFunctionId.Count == 0) && rhs.npcFunctionId != null && rhs.npcFunctionId.Count > 0)
            {
                return 1;
            }
            // Only reached when `rhs` has no ids, because the earlier branches returned, so a
            // non-empty `lhs` sorts first. Two NPCs without ids compare as 0.
            if (lhs.npcFunctionId != null && lhs.npcFunctionId.Count > 0)
            {
                return -1;
            }
            return 0;
        }
    }
}
