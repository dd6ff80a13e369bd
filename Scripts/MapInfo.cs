/*
 * Plain data record for a map: its id, NPC and random tollgate lists, a grid string, and a
 * placement with Y rotation and radius.
 */
using System.Collections.Generic;
using com.obrevel.xy.modules.scene.data;
using UnityEngine;

public class MapInfo
{
    public int id;

    public List<NpcConfigInfo> npc;

    public List<RandomTollgateInfo> randomTollgateInfo;

    public string grids;

    public float x;
    public float y;
    public float rotationY;
    public float radius = 10f;

    public MapInfo()
    {
    }

    /// <summary>
    /// Only this constructor allocates both lists; the parameterless one leaves them null.
    /// </summary>
    public MapInfo(int id)
    {
        this.id = id;
        npc = new List<NpcConfigInfo>();
        randomTollgateInfo = new List<RandomTollgateInfo>();
    }
}
