/*
 * Keeps one shared guide that walks the hero to a target NPC or map point, crossing scenes through
 * paired teleport NPCs. On first use it builds a graph with one node per scene and one arc per
 * teleport, and runs A* over it. Each request resets the route state and fills an ordered waypoint
 * list: the teleports along the path, then usually the final target. The outside code reports each
 * arrival through CheckNpcFinded and then calls GotoNextNpc, until the list runs out and the route
 * is cleared. Hero and escort marks are drawn only through the public delegate fields, and the
 * chosen mission id is kept in local storage.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Cartography;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.modules.mission.data;

public class MissionGuidePathFinder
{
	public delegate void CALLSHOWHEROTOP(bool _isShow, string _spriteName);
	public delegate void CallChangeMissionGuide(PlayerMissionDto missionDto);

	public delegate void CallShowEscortMark(bool _isShow, bool isMove);

	/// <summary>
	/// Both stay null until MakeSceneGraph runs. Every public entry point that searches checks AS
	/// for null first, so the graph is built lazily and only once.
	/// </summary>
	private Graph G;
	private AStar AS;

	/// <summary>
	/// Maps a key of the form "fromSceneId-&gt;toSceneId" to the teleport NPC that makes that hop.
	/// Only the first teleport found for a pair is kept.
	/// </summary>
	private Dictionary<string, NpcDoubleTeleport> teleportMaps;

	/// <summary>
	/// Maps a scene id to its graph node. Each node stores the scene id as its X coordinate, which
	/// GetArcTeleportKey and GetMapPathList read back.
	/// </summary>
	private Dictionary<int, Node> nodeMaps;

	public CallShowEscortMark callShowEscortMark;

	public CALLSHOWHEROTOP callShowHeroTop;

	public CallChangeMissionGuide changeMissionGuide;
	
	/// <summary>
	/// Ordered waypoints of the current route. _currentPathIndex is the next one to visit, and
	/// _pathNpc is the one being approached now. A null list means no route.
	/// </summary>
	private List<Npc> _linkNpcs;
	private Npc _pathNpc;
	private int _currentPathIndex = 0;
	private PlayerMissionDto _playerMission;
	/// <summary>
	/// When true, arrival is judged by distance to _lastNpcPosition in IsPathFinding rather than by
	/// the NPC unit being reached.
	/// </summary>
	private bool _gotoPosition;
	private Vector3 _lastNpcPosition;
	private bool showMissionMarkOrEscortMark=true;
	/// <summary>
	/// Created eagerly, so every caller shares one set of route state and one set of mark
	/// callbacks.
	/// </summary>
	private static readonly MissionGuidePathFinder instance = new MissionGuidePathFinder();
	public static MissionGuidePathFinder Instance
		{
			get
			{
				return instance;
			}
    	}

	/// <summary>
	/// 是否处在任务追踪中
	/// </summary>
	/// <value><c>true</c> if this instance in mission mark; otherwise, <c>false</c>.</value>
	public bool InMissionMark {
		get;
		set;
	}
	/// <summary>
	/// 是否处在护送中
	/// </summary>
	/// <value><c>true</c> if this instance in escort mark; otherwise, <c>false</c>.</value>
	public bool InEscortMark {
		get;
		set;
	}
	/// <summary>
	/// 是否正在护送中
	/// </summary>
	public bool InMovingEscort {
		get;
		set;
	}

	#region make Graph
	/// <summary>
	/// Builds a node for every SceneMap. For each teleport whose destination is a scene, it adds an
	/// arc from the teleport's own scene to that destination. Example: a teleport standing in scene
	/// 101 with toSceneId 202 adds the arc 101→202 and the key "101-&gt;202". Teleports that touch
	/// unknown scenes are ignored, and same-scene teleports are only logged. nodeMaps.Add throws if
	/// two SceneMaps share an id.
	/// </summary>
	private void MakeSceneGraph ()
	{
		G = new Graph ();
		teleportMaps = new Dictionary<string, NpcDoubleTeleport> ();
		nodeMaps = new Dictionary<int, Node> ();
        List<SceneMap> sceneArray = DataCache.getArrayByCls<SceneMap> ();
        foreach (SceneMap data in sceneArray) {
			Node a = G.AddNode ((float)data.id, 0, 0);
			nodeMaps.Add (data.id, a);
				}

		List<Npc> allNpcs = DataCache.getArrayByCls<Npc>();
		List<NpcDoubleTeleport> allTeleports = new List<NpcDoubleTeleport> ();
		foreach (Npc npc in allNpcs) {
			if (npc is NpcDoubleTeleport) {
				allTeleports.Add (npc as NpcDoubleTeleport);
					}
				}

        foreach (SceneMap sceneDto in sceneArray)
        {
			List<NpcDoubleTeleport> linkedTeleports = GetLinkTeleports (sceneDto.id, allTeleports);
			foreach (NpcDoubleTeleport teleport in linkedTeleports) {
				if (nodeMaps.ContainsKey (teleport.sceneId) && nodeMaps.ContainsKey (sceneDto.id)) {
					if (sceneDto.id != teleport.sceneId) {
						// The key must match the one GetArcTeleportKey builds from an arc's node X
						// values. Both forms are built from the scene ids, so A* arcs can be
						// turned back into teleports.
						string arcId = teleport.sceneId + "->" + sceneDto.id;
						if (!teleportMaps.ContainsKey (arcId)) {
							teleportMaps.Add (arcId, teleport);
									}
						// The arc is added every time, while teleportMaps keeps only the first
						// teleport for the pair. Every arc therefore resolves to that teleport.
						G.AddArc (nodeMaps [teleport.sceneId], nodeMaps [sceneDto.id], 1);
					}else{
						GameDebuger.Log("same linkSceneId="+teleport.toSceneId,true);
							}
						}
					}
				}
		AS = new AStar (G);
	}

	/// <summary>
	/// Linear filter on the destination scene. Over all scenes, graph building costs scenes ×
	/// teleports comparisons.
	/// </summary>
	private List<NpcDoubleTeleport> GetLinkTeleports (int sceneId, List<NpcDoubleTeleport> teleports)
	{
		List<NpcDoubleTeleport> retValue = new List<NpcDoubleTeleport> ();
		foreach (NpcDoubleTeleport npc in teleports) {
			if (npc.toSceneId == sceneId) {
				retValue.Add (npc);
			}
		}
		return retValue;
	}
	#endregion

	#region find mission path
	/// <summary>
	/// 主动任务寻找
	/// </summary>
	/// <param name="dto">Dto.</param>
	public void FindPath (PlayerMissionDto dto)
	{
		if (AS == null) {
			MakeSceneGraph ();
		}
        if (WorldManager.Instance.GetHeroView() == null) {
			return;
		}

		if (IsPathFinding (WorldManager.Instance.GetHeroView ().transform.position) && _playerMission == dto) {
			return;
		}
		InMissionMark = true;
		_playerMission = dto;
		_linkNpcs = new List<Npc> ();
		_currentPathIndex = 0;
		_pathNpc = null;
		_gotoPosition = false;
		Npc toNpc = null;
		switch (dto.status) {
		case PlayerMissionDto.STATUS_ACCEPTABLE:
			toNpc = dto.mission.acceptNpc;
			break;
		case PlayerMissionDto.STATUS_SUBMITABLE:
			{
				toNpc = dto.mission.submitNpc;
				// After GotoMissionSubmitTargetScene starts the scene route, execution falls
				// through to GotoNpc(null). That call logs and returns false, so the marks are not
				// refreshed from here.
				if (toNpc == null) {   //如果没有提交Npc,则需要寻找提交场景
					GotoMissionSubmitTargetScene (dto);
				}
			}
			break;
		case PlayerMissionDto.STATUS_ACCEPTED:
			{
				GuideManager.Instance.ActiveGuideFromMissionGuide (dto.missionId+"");
				GotoMissionProgressTargetScene (dto);
				return;
			}
		default:
			break;
		}

		if (GotoNpc (toNpc)) {
			Instance.JudgeMissionOrEscort (true);
		}
	}
	#endregion


	/// <summary>
	/// An unknown id yields null, and FindNpc returns without touching any state.
	/// </summary>
	public void FindNpcWithId(int npcId)
	{
		Npc npc = DataCache.getDtoByCls<Npc>(npcId);
		FindNpc(npc,true);
		}
	/// <summary>
	/// 找到NPC
	/// </summary>
	/// <param name="npc">Npc.</param>
	public void FindNpc (Npc npc,bool _inEscort=true)
	{
		if (npc == null) {
			return;
		  }
		if (AS == null) {
			MakeSceneGraph ();
		}
		InMissionMark = _inEscort;
		_playerMission = null;
		_linkNpcs = new List<Npc> ();
		_currentPathIndex = 0;
		_pathNpc = null;
		if (GotoNpc (npc)) {
			Instance.JudgeMissionOrEscort (true);
		}
	}

	/// <summary>
	/// A target in the current scene becomes a single waypoint. Any other scene needs a graph
	/// route, which can fail.
	/// </summary>
	private bool  GotoNpc(Npc npc)
	{
		if(npc == null)
			{
			GameDebuger.Log ("Cannot Find Guide Npc",true);
			return false;
				}

		if (npc.sceneId == WorldManager.Instance.getWorldModel ().GetSceneDto ().id) {
            return GotoSameSceneNpc(npc);
				}
        return GotoOtherSceneNpc (npc);
				}
	#region go to scene

	/// <summary>
	/// Uses a placeholder NPC with id 0 at (0,0,0) in the target scene. If no scene unit matches it
	/// on arrival, the zero x and z make GotoCurrentSceneNpc clear the route instead of walking.
	/// </summary>
	public void FindScene (SceneMap sceneMap)
	{
		if (AS == null) {
			MakeSceneGraph ();
		}
        _linkNpcs = new List<Npc> ();
		_currentPathIndex = 0;
		_pathNpc = null;
		_gotoPosition = false;
        Npc temNpc = new Npc
        {
            id = 0,
            sceneId = sceneMap.id,
            x = 0,
            y = 0,
            z = 0
        };
        if (GotoNpc (temNpc)) {
			InMissionMark = true;
			Instance.JudgeMissionOrEscort (true);
		}
	}

	/// <summary>
	/// Same as the SceneMap overload, but aims at (x, z) in that scene. It returns whether a route
	/// was started, and sets InMissionMark only on success.
	/// </summary>
	public bool FindScene(int sceneId, float x, float z)
	{
        if (AS == null)
        {
            MakeSceneGraph();
        }
        _linkNpcs = new List<Npc>();
        _currentPathIndex = 0;
        _pathNpc = null;
        _gotoPosition = false;
        Npc temNpc = new Npc
        {
            id = 0,
            sceneId = sceneId,
            x = x,
            y = 0,
            z = z
        };
        if (GotoNpc(temNpc))
        {
            InMissionMark = true;
            Instance.JudgeMissionOrEscort(true);
            return true;
        }

        return false;
	}


    /// <summary>
    /// 寻找任务目标场景（任务进行中）
    /// </summary>
    /// <param name="playerMission"></param>
    private void GotoMissionProgressTargetScene (PlayerMissionDto playerMission)
	{
        Npc toNpc = null;
        Mission currentMission = playerMission.mission;
        if (currentMission.submitConditions.submitConditionArray.Count == 0)
        {
            return;
        }
        SubmitCondition submitCondition = currentMission.submitConditions.submitConditionArray[0];

        int conditionId = submitCondition.id;
		if (conditionId == SubmitCondition_1.ID) {
            SubmitCondition_1 temp_1 = submitCondition as SubmitCondition_1;
			toNpc = temp_1.missionTarget.npcMonster;
		} else if (conditionId == SubmitCondition_2.ID) {
            SubmitCondition_2 temp_2 = submitCondition as SubmitCondition_2;
        } else if (conditionId == SubmitCondition_11.ID) {
            SubmitCondition_11 temp_11 = submitCondition as SubmitCondition_11;
			if(temp_11.autoGuide)toNpc = GetTollgateGuideNpc(temp_11.tollgateId);
		} else if (conditionId == SubmitCondition_12.ID) {
			SubmitCondition_12 temp_12 = submitCondition as SubmitCondition_12;
			if(temp_12.autoGuide)toNpc = GetTollgateGuideNpc(temp_12.tollgateId);
		} else if (conditionId == SubmitCondition_13.ID) {
            SubmitCondition_13 temp_13 = submitCondition as SubmitCondition_13;
            if(temp_13.autoGuide)toNpc = DataCache.getDtoByCls<Npc> (temp_13.npcId);
        } else if (conditionId == SubmitCondition_14.ID) {
            SubmitCondition_14 temp_14 = submitCondition as SubmitCondition_14;
            toNpc = new Npc {
					id = 0,
					sceneId = temp_14.sceneId,
					x = temp_14.x,
					y = 0,
					z = temp_14.y
				};
        } else if (conditionId == SubmitCondition_17.ID) {
            SubmitCondition_17 temp_17 = submitCondition as SubmitCondition_17;
            toNpc = currentMission.acceptNpc;
        } else if (conditionId == SubmitCondition_23.ID) {
            SubmitCondition_23 temp_23 = submitCondition as SubmitCondition_23;
            // Writes the condition's scene and coordinates onto its own npcMonster object, so the
            // change stays on that object after this call.
            temp_23.npcMonster.sceneId = temp_23.sceneId;
			temp_23.npcMonster.x = temp_23.x;
			temp_23.npcMonster.y = 0;
			temp_23.npcMonster.z = temp_23.y;
            toNpc = temp_23.npcMonster;
        } else if (conditionId == SubmitCondition_24.ID) {
            SubmitCondition_24 temp_24 = submitCondition as SubmitCondition_24;
            toNpc = temp_24.npcCollection;
        } else if (conditionId == SubmitCondition_25.ID) {
			SubmitCondition_25 temp_25=submitCondition as SubmitCondition_25;
			toNpc = new Npc {
					id = 0,
					sceneId = temp_25.sceneId,
					x = temp_25.x,
					y = 0,
					z = temp_25.y
				};
        } else if (conditionId == SubmitCondition_26.ID) {
            SubmitCondition_26 temp_26 = submitCondition as SubmitCondition_26;
            toNpc = DataCache.getDtoByCls<Npc>(temp_26.npcId);
        } else if (conditionId == SubmitCondition_27.ID) {
            SubmitCondition_27 temp_27 = submitCondition as SubmitCondition_27;
            toNpc = temp_27.npcCollection;

        } else if (conditionId == SubmitCondition_33.ID) {
            SubmitCondition_33 temp_33 = submitCondition as SubmitCondition_33;
            toNpc = new Npc {
					id = 0,
					sceneId = temp_33.sceneId,
					x = temp_33.x,
					y = 0,
					z = temp_33.y
				};
        }

        if (!string.IsNullOrEmpty (currentMission.traceTip)) {
            TipManager.AddGreenTip (currentMission.traceTip);
		}
		// With trace (0,0), only the scene is the goal, so it routes through teleports and returns
		// without refreshing the marks.
		if (toNpc == null) {
            SceneMap targetMap=DataCache.getDtoByCls<SceneMap>(currentMission.sceneId);
            if (targetMap!=null) {
				if (currentMission.traceX == 0 && currentMission.traceY == 0) {
                    GotoScene(targetMap);
					return;
				} else {
					toNpc = new Npc {
						id = 0,
						sceneId = currentMission.sceneId,
						x = currentMission.traceX,
						y = 0,
						z = currentMission.traceY
					};
				}
			}
        }
        if (toNpc != null) {
            if (GotoNpc(toNpc)) {
                Instance.JudgeMissionOrEscort(true);
            } else {
                SceneMap missionMap = DataCache.getDtoByCls<SceneMap>(currentMission.sceneId);
                if (missionMap != null) {
                    if (currentMission.traceX == 0 && currentMission.traceY == 0) {
                        if (GotoScene(missionMap)) {
                            Instance.JudgeMissionOrEscort(true);
                        }
                        return;
                    }
                    toNpc = new Npc {
                        id = 0,
                        sceneId = currentMission.sceneId,
                        x = currentMission.traceX,
                        y = 0,
                        z = currentMission.traceY
                    };
                    if (GotoNpc(toNpc)) {
                        Instance.JudgeMissionOrEscort(true);
                    }
                } else if (!string.IsNullOrEmpty (currentMission.traceTip)) {
                    TipManager.AddGreenTip (currentMission.traceTip);
                }
                else if (!string.IsNullOrEmpty(currentMission.description))
                {
                    TipManager.AddGreenTip(currentMission.description);
                }
            }
        }
    }

/// <summary>
/// Returns the first NpcMonster in unsorted cache order whose tollgateId matches, or null if none
/// does.
/// </summary>
private Npc GetTollgateGuideNpc(int tollgateId)
	{
		List<Npc> allNpcs = DataCache.getArrayByClsWithoutSort<Npc> ();
        for (int i = 0, imax = allNpcs.Count; i < imax; i++) {
			Npc npc = allNpcs [i];
			if (npc is NpcMonster && (npc as NpcMonster).tollgateId == tollgateId) {
				return npc;
			}
		}
		return null;
	}

	/// <summary>
	/// Logs and does nothing when the mission's scene is not in the cache.
	/// </summary>
	private void GotoMissionSubmitTargetScene (PlayerMissionDto playerMission)
	{
		Mission currentMission = playerMission.mission;
		SceneMap targetMap = DataCache.getDtoByCls<SceneMap> (currentMission.sceneId);
		if (targetMap == null) {
			{
				GameDebuger.Log ("Cannot Find Guide Scene", true);
			}
			return;
		}
        GotoScene(targetMap);
	}

    /// <summary>
    /// Already in the target scene counts as arrival: the auto-submit check runs and false is
    /// returned. Otherwise the waypoints are only the teleports. After the last one is consumed,
    /// GotoNextNpc finds nothing and runs CheckPlayerMissionSubmit. nodeMaps is indexed directly
    /// here, so both scene ids must already be graph nodes.
    /// </summary>
    private bool GotoScene (SceneMap sceneMap)
	{
		if (WorldManager.Instance.getWorldModel () == null) {
			return false;
		}
        if (sceneMap.id == WorldManager.Instance.getWorldModel().GetSceneDto().id)
        {
            CheckPlayerMissionSubmit();
            return false;
        }
                int currentSceneID = WorldManager.Instance.getWorldModel ().GetSceneDto ().id;
                Node fromNode = nodeMaps [currentSceneID];
        Node toNode = nodeMaps [sceneMap.id];
				if (AS.SearchPath (fromNode, toNode)) {
					foreach (Arc item in AS.PathByArcs) {
						GameDebuger.Log (item.ToString (), true);
						NpcDoubleTeleport npc = teleportMaps [GetArcTeleportKey (item)];
						_linkNpcs.Add (npc);
						}
					GotoNextNpc ();
					return true;
				}
        GameDebuger.Log("No result !", true);
        return false;
		
	}

	#endregion
	/// <summary>
	/// 去同一场景中的NPC
	/// </summary>
	/// <param name="toNpc">To npc.</param>
	private bool GotoSameSceneNpc (Npc toNpc)
	{
		_linkNpcs.Add (toNpc);
		GotoNextNpc ();
        return true;
    }

	/// <summary>
	/// 去其它场景的NPC
	/// </summary>
	/// <param name="toNpc">To npc.</param>
	private bool GotoOtherSceneNpc (Npc toNpc)
	{
		int toSceneId = toNpc.sceneId;

		int currentSceneID = WorldManager.Instance.getWorldModel ().GetSceneDto ().id;
		if (!nodeMaps.ContainsKey (currentSceneID) || !nodeMaps.ContainsKey (toSceneId)) {
			GameDebuger.Log ("No result !", true);
			return false;
		}
		Node fromNode = nodeMaps [currentSceneID];
		Node toNode = nodeMaps [toSceneId];
		if (AS.SearchPath (fromNode, toNode)) {
			foreach (Arc item in AS.PathByArcs) {
				GameDebuger.Log (item.ToString (), true);
				NpcDoubleTeleport npc = teleportMaps [GetArcTeleportKey (item)];
				_linkNpcs.Add (npc);
				}
			_linkNpcs.Add (toNpc);
			GotoNextNpc ();
			return true;
				}
		return false;
	}

	private string GetArcTeleportKey (Arc arc)
	{
		return arc.StartNode.X + "->" + arc.EndNode.X;
	}

	/// <summary>
	/// 去当前场景的NPC
	/// </summary>
	/// <param name="toNpc">To npc.</param>
	private void GotoCurrentSceneNpc (Npc toNpc)
	{
		_pathNpc = toNpc;
		NpcView npcView = WorldManager.Instance.GetNpcView ();
		INpcUnit unit = npcView.GetNpcUnit (toNpc);
		if (unit != null) {
			if (unit is DoubleTeleportUnit) {
				_gotoPosition = true;
				_lastNpcPosition = unit.GetUnitGO ().transform.position;
			} else {
				if (unit is CollectUnit && !unit.isActiveUnit()) {//collectUnit
                    TipManager.AddRedTip(I18nMessagesManager.gettext("该Npc还未刷新"));
                    ClearNpcPath ();
					return;
				}
				unit.SetActiveUnit (true);
			}
			if (unit is TriggerNpcUnit) {
				(unit as TriggerNpcUnit).Reset ();
			}
			unit.Trigger ();
		} else {
			_gotoPosition = true;
			if (toNpc.x==0 && toNpc.z==0) {
				ClearNpcPath ();
				return;
			}
			_lastNpcPosition = new Vector3(toNpc.x, toNpc.y, toNpc.z);
            _lastNpcPosition=AppUtils.GetSceneStandPosition(_lastNpcPosition, Vector3.zero);
			WorldManager.Instance.GetHeroView ().GetComponent<PlayerView>().WalkToPoint (_lastNpcPosition);
			// The walk has already been issued, but a collection NPC with no unit ends the guide
			// route at once and shows the not-refreshed tip.
			if (toNpc is NpcCollection && unit == null) {
				ClearNpcPath ();
				TipManager.AddRedTip(I18nMessagesManager.gettext("该Npc还未刷新"));
            }
        }
    }

	public Npc GetPathNpc ()
	{
		return _pathNpc;
			}

	/// <summary>
	/// Callers advance the index through CheckNpcFinded before calling this. An exhausted list runs
	/// the submit check and then clears everything.
	/// </summary>
	public void GotoNextNpc ()
	{
		Npc toNpc = GetNextNpc ();
		if (toNpc != null) {
			GotoCurrentSceneNpc (toNpc);
		} else {
			_gotoPosition = false;
			CheckPlayerMissionSubmit ();
			ClearNpcPath ();
					}
	}

	/// <summary>
	/// Auto-submits only a submitable mission that has no submit NPC. _playerMission is cleared
	/// either way, so this fires at most once per route.
	/// </summary>
	private void CheckPlayerMissionSubmit ()
	{
		if (_playerMission != null) {
			if (_playerMission.status == PlayerMissionDto.STATUS_SUBMITABLE && _playerMission.mission.submitNpc == null) {
				GameDebuger.Log ("Auto Submit Mission when misison is submitable id=" + _playerMission.missionId, true);
				MissionManager.Instance.SubmitMission (_playerMission, false);
							}
			_playerMission = null;
						}
					}

	public Npc GetNextNpc ()
		{
		Npc temp = null;
		if (_linkNpcs != null && _linkNpcs.Count > _currentPathIndex) {
			temp = _linkNpcs [_currentPathIndex];
				}
		return temp;
				}

	/// <summary>
	/// Advances only when the reported NPC is the current waypoint, compared with ==. It does not
	/// start the next leg itself.
	/// </summary>
	public void CheckNpcFinded (Npc npc)
				{
		if (_pathNpc == npc) {
			_currentPathIndex++;
				}
				}

	/// <summary>
	/// Setting _linkNpcs to null makes IsPathFinding and GetNextNpc report no route. It also hides
	/// the hero mark through HideAllGuildMark.
	/// </summary>
	public void ClearNpcPath ()
	{
				_playerMission = null;
				_linkNpcs = null;
				_currentPathIndex = 0;
				_pathNpc = null;
		HideAllGuildMark ();
		_gotoPosition = false;
			}

	/// <summary>
	/// True while waypoints remain. In proximity mode, the first call that finds the hero within 1
	/// unit of _lastNpcPosition clears the flag and returns false. Example: at distance 0.8 it
	/// returns false, and the next call with waypoints left returns true.
	/// </summary>
	public bool IsPathFinding (Vector3 heroPosition)
		{
		if (_linkNpcs != null && _linkNpcs.Count > _currentPathIndex) {
			if (_gotoPosition) {
				if (Vector3.Distance (heroPosition, _lastNpcPosition) < 1) {
					_gotoPosition = false;
					return false;
			}
				return true;
			}else{
				return true;
		}
	}
		return false;
					}

	/// <summary>
	/// Removes the first id from the caller's list and uses it as the start. The list needs at
	/// least two entries, all of them graph nodes. It picks the remaining scene with the longest
	/// path from the start; ties and all-zero counts keep the earliest. Example: for [1,2,3] with
	/// counts 1 and 2, it targets 3 and returns 1 followed by each scene id on that path.
	/// </summary>
	public List<int> GetMapPathList (List<int> mapList)
		{
		if (AS == null) {
			MakeSceneGraph ();
				}
		int current = mapList [0];
		mapList.RemoveAt (0);
		int nextIndex = 0;
		int maxlinkCount = 0;
		for (int i = 0, imax = mapList.Count; i < imax; i++) {
			int link = GetLinkCount (current, mapList [i]);
			if (link > maxlinkCount) {
				maxlinkCount = link;
				nextIndex = i;
					}
				}
		int next = mapList [nextIndex];
		Node fromNode = nodeMaps [current];
		Node toNode = nodeMaps [next];
		List<int> retValue = new List<int> ();
		retValue.Add (current);
		if (AS.SearchPath (fromNode, toNode)) {
			foreach (Arc item in AS.PathByArcs) {
				GameDebuger.Log (item.ToString (), true);
				retValue.Add ((int)item.EndNode.Position.X);
					}
				}
				return retValue;
			}

	/// <summary>
	/// 得到场景连接数
	/// </summary>
	/// <returns>The link count.</returns>
	/// <param name="map1">Map1.</param>
	/// <param name="map2">Map2.</param>
	private int GetLinkCount (int map1, int map2)
		{
		if (!nodeMaps.ContainsKey (map1) || !nodeMaps.ContainsKey (map2)) {
			return 0;
		}
		Node fromNode = nodeMaps [map1];
		Node toNode = nodeMaps [map2];
		if (AS.SearchPath (fromNode, toNode)) {
			return AS.PathByArcs.Length;
				}
		return 0;
	}

	#region 引导方式回调函数
	
	/// <summary>
	/// Does nothing when no listener is subscribed.
	/// </summary>
	public void ShowHeroMark (bool _isShow, string _spriteName = "guildTexture")
	{
		if (callShowHeroTop != null) {
			callShowHeroTop (_isShow, _spriteName);
		}
	}
	/// <summary>
	/// 显示或隐藏任务标记
	/// </summary>
	/// <param name="_isShow">If set to <c>true</c> is show.</param>
	public void ShowOrHideEscortMark (bool _isShow, bool isMove = true)
	{
		if (callShowEscortMark != null) {
			callShowEscortMark (_isShow, isMove);
		}
	}

	public void SetShowMissionOrEscort(bool b)
	{
		showMissionMarkOrEscortMark = b;
			}

	/// <summary>
	/// 当在追踪状态自动刷新标记
	/// </summary>
	public void JudgeMissionOrEscort (bool isMove = true)
	{
		if (!PlayerModel.Instance.IsAutoHangUp ()) {
			if (InEscortMark) {
				if (InMissionMark) {
					ShowHeroMark (true, "guildTexture");
					ShowOrHideEscortMark (true, false);
				} else {
					ShowHeroMark (false, "guildTexture");
					ShowOrHideEscortMark (true, isMove);
			}
			} else {
				if (InMissionMark) {
					ShowHeroMark (true, "guildTexture");
					if(InEscortMark){
						ShowOrHideEscortMark (true, false);
					}
				}
			}
				} else {
			ShowHeroMark (true, "autoHangUp");
				}
			}
	/// <summary>
	/// 隐藏任务标记
	/// </summary>
	public void HideAllGuildMark ()
	{
		InMissionMark = false;
		ShowHeroMark (false, "guildTexture");
		if (InEscortMark) {
			if (InMovingEscort)
			{
				InMovingEscort = false;
				}
			ShowOrHideEscortMark (true, InMovingEscort);
				}
				}
	#endregion

	/// <summary>
	/// The mission id is stored only when a listener is subscribed, and before that listener is
	/// notified.
	/// </summary>
	public void UpdateMissioGuide (PlayerMissionDto dto)
			{
				if(changeMissionGuide!=null)
				{
			SetPlayerPrefsInt(dto.missionId);
					changeMissionGuide(dto);
				}
			}

	/// <summary>
	/// save missionType
	/// </summary>
	public void SetPlayerPrefsInt (int missionId_)
			{
		AppUtils.SaveLocalInt( "PlayerChoseMission", missionId_);
			}

	/// <summary>
	/// get PlayerPrfeb Type
	/// </summary>
	/// <returns>The player prefab int.</returns>
	public int GetPlayerPrefabInt ()
			{
		return AppUtils.LoadLocalInt("PlayerChoseMission");
			}

	/// <summary>
	/// ClearPlayers the type of the chose mission.
	/// </summary>
	/// <param name="missionDto_">Mission dto.</param>
	public void ClearPlayerChoseMissionDto (PlayerMissionDto missionDto_)
			{
		if (missionDto_.missionId == GetPlayerPrefabInt()) {
			AppUtils.DeletePlayerPrefsKey ("PlayerChoseMission");
				}
			}
    /// <summary>
    /// 查看任务目前是否为特殊情况，决定是否改变任务去向
    /// </summary>
    /// <param name="missionDto_"></param>
    public void FindMissionDtoNpc(PlayerMissionDto missionDto_)
    {
        CheckMissionIsCollectMission(missionDto_);
        FindPath(missionDto_);

    }

    /// <summary>
    /// 查看任务目前是否为收集任务
    /// </summary>
    /// <param name="missionDto_"></param>
    private void CheckMissionIsCollectMission(PlayerMissionDto missionDto_)
    {
        if (missionDto_ == null)return;
        int tempNum = missionDto_.mission.submitConditions.submitConditionArray.Count;
        for (int i = 0; i <tempNum; i++) {
            SubmitCondition temp_conditon = missionDto_.mission.submitConditions.submitConditionArray[i];
            if (temp_conditon == null) return;
            if (temp_conditon is SubmitCondition_24)
            {
                SubmitCondition_24 npcCollectXN = temp_conditon as SubmitCondition_24;
                if (npcCollectXN == null)
                {
                    return;
                }
                if (npcCollectXN.sceneId != WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.id)
                {
                    return;
                }
                int itemId = (npcCollectXN.npcCollection.logicParam as NpcCollectionParam_1).itemId;
                Npc temNpc = GetClosetNpc(itemId);
                if (temNpc == null)
                {
                    return;
                }
                npcCollectXN.npcCollection = temNpc as NpcCollection;
                npcCollectXN.npcCollectionId = temNpc.id;
            }
            else if (temp_conditon is SubmitCondition_27)
            {
                SubmitCondition_27 npcCollectFN = temp_conditon as SubmitCondition_27;
                if (npcCollectFN == null)
                {
                    return;
                }
                if (npcCollectFN.npcCollection.sceneId != WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.id)
                {
                    return;
                }
                if (npcCollectFN.npcCollection is NpcCollection)
                {
                    NpcCollection temcNpcCollection = npcCollectFN.npcCollection as NpcCollection;
                    if (temcNpcCollection == null) return;
                    int itemId = (temcNpcCollection.logicParam as NpcCollectionParam_1).itemId;
                    Npc temNpc = GetClosetNpc(itemId);
                    if (temNpc == null)
                    {
                        return;
                    }
                    npcCollectFN.npcCollection = temNpc as NpcCollection;
                    npcCollectFN.npcCollectionId = temNpc.id;
                }
            }
        }
    }

    /// <summary>
    /// 根据道具id查找场景中最近的NPC的
    /// </summary>
    /// <param name="needToCollectItemId"></param>
    /// <returns></returns>
    private Npc GetClosetNpc(int needToCollectItemId)
    {
        Dictionary<int, INpcUnit> npcsDirc = WorldManager.Instance.GetWorldView().GetNpcView().GetNpcs();
        if (npcsDirc == null||npcsDirc.Count==0)
        {
            return null;
        }
        Npc retValue = null;
        bool isStart = true;
        float distance = 9999999.0f;
        Vector3 playerPos = WorldManager.Instance.GetWorldView().GetHeroView().transform.position;
        foreach (KeyValuePair<int, INpcUnit> items in npcsDirc)
        {
            if (items.Value.GetNpc() is NpcCollection)
            {
                Npc temItem = items.Value.GetNpc();
                NpcCollection temNpcCollectionItem = temItem as NpcCollection;
                if (temNpcCollectionItem.logicParam is NpcCollectionParam_1)
                {
                    NpcCollectionParam_1 temNNPCCLtemItem = temNpcCollectionItem.logicParam as NpcCollectionParam_1;
                    if (temNNPCCLtemItem.itemId != needToCollectItemId)continue;
                    if (!isStart)
                    {
                        
                        float tempDis=Vector3.SqrMagnitude(playerPos - new Vector3(temItem.x,temItem.y,temItem.z));
                        if (distance > tempDis) {
                            distance = tempDis;
                            retValue = temItem;
                        }
                    }
                    else
                    {
                        retValue = temItem;
                        isStart = false;
                        distance = Vector3.SqrMagnitude(playerPos - new Vector3(temItem.x, temItem.y, temItem.z));
                    }
                }

            }
        }
        return retValue;
    }
    /// <summary>
    /// 判断是否是当前的收集任务
    /// </summary>
    /// <param name="temNpc"></param>
    /// <returns></returns>
    private bool JudgeClosetNpcIsInMission(Npc temNpc)
    {
        INpcUnit temINpcUnit = WorldManager.Instance.GetNpcView().GetNpcUnit(temNpc);
        if (temINpcUnit == null)
        {
            return false;
        }
        CollectUnit temCloctUnit = temINpcUnit as CollectUnit;//collectUnit
        if (temCloctUnit == null)
        {
            return false;
        }
        if (temCloctUnit.isInMission)
        {
            return true;
        }
        return false;
    }
}
