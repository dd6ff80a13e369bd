/*
 * Plain data records describing one NPC placement: position, rotation, scale, speech bubble,
 * teleport target, mission appear and disappear values, and random or waypoint pathfinding
 * settings. FindPathPoint holds one waypoint with its stop time and can turn itself into a
 * Vector3. The double-teleport subclass gets the base setup by chaining its id constructor to the
 * base one.
 */
using UnityEngine;
using System.Collections.Generic;

public class NpcConfigInfo
{
    public int id;
    /// <summary>
    /// Each coordinate defaults to 100 until it is set.
    /// </summary>
    public float x = 100f;
    public float y = 100f;
    public float z = 100f;
    public float rotateY;
    public float scale = 1f;
    public string popoMsg = string.Empty;
    public int toSceneId;
    public float toX;
    public float toY;
    public float toRadius;
    public int toSceneCameraID = 0;
    public List<TeleportInfo> mazeTeleportInfoList = null;

    public int missionAppear = 0;
    public int missionDisAppear = 0;
    public float popoStayTime;
    public float popoDelay;

    //随机寻路
    public float randomFindPathRadius = 1;
    public float randomFindPathRunbackDelay = 1;
    public float randomFindPathAIDelay = 3;

    /// <summary>
    /// 怪物跑图寻路类型,0:单个关卡，1随机多个关卡，2：固定路径点
    /// </summary>
    public int findPathType;
    /// <summary>
    /// 固定路径点时配置路径点信息
    /// </summary>
    public List<FindPathPoint> findPathPoints;
    /// <summary>
    /// 怪物在每个点停留时间
    /// </summary>
    public float assignFindPathAIDelay = 3;

    /// <summary>
    /// 到达固定的点后的处理方式:
    /// 0:自动回到出生位置，无出生位置则在当前位置待机
    /// 1 在当前位置待机
    /// </summary>
    public int assignRunBackType;

    public string defaultAnim = string.Empty;

    public NpcConfigInfo()
    { }
    /// <summary>
    /// Allocates the waypoint and maze teleport lists; an instance built with the parameterless
    /// constructor has both lists null.
    /// </summary>
    public NpcConfigInfo(int id)
    {
        this.id = id;
        findPathPoints = new List<FindPathPoint>();
        mazeTeleportInfoList = new List<TeleportInfo>();
    }
}

/// <summary>
/// 多目标NPC运动体路径点信息
/// </summary>
public class FindPathPoint
{
    public float x;
    public float y;
    public float z;
    public float stopTime = 1f;

    public FindPathPoint()
    {
 
    }

    /// <summary>
    /// Vector3 is a struct, so each call returns an independent value, and changing it leaves this
    /// point's fields untouched.
    /// </summary>
    public Vector3 GetVector3()
    {
        return new Vector3(x, y, z);
    }
}

public class NpcDoubleTeleportConfigInfo : NpcConfigInfo
{
    public float toX;
    public float toY;
    public float toRadius;

    public NpcDoubleTeleportConfigInfo()
    {
    }
    /// <summary>
    /// Chaining to base(id) is what allocates the inherited lists for this type.
    /// </summary>
    public NpcDoubleTeleportConfigInfo(int id)
        : base(id)
    {
    }
}
