using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.dto;

/// <summary>
/// The npcs of the current scene: the ones placed in the map file (MapInfo.npc) and the ones the
/// server reports (SceneDto npc states, appear notices). Keyed by npc id. A timer checks, every
/// tenth of a second, which trigger npc the hero has reached. Models are loaded once the whole map
/// is in (LoadNpcUnitGO), then a few per tick from the load pool.
/// </summary>
public class NpcView
{
	/// <summary>Off while a window, a story or a request holds the world: no npc fires.</summary>
	public static bool EnableTrigger = true;

	private const float CHECK_INTERVAL = 0.1f;
	private const int LOADS_PER_TICK = 2;

	private WorldModel _model;
	private GameObject _heroPlayer;
	private Dictionary<int, INpcUnit> _npcs = new Dictionary<int, INpcUnit>();
	private List<BaseNpcUnit> _loadPool = new List<BaseNpcUnit>();
	private bool _mapLoaded;
	private MonoTimer _timer;

	public void Start(WorldModel model, GameObject heroPlayer)
	{
		_model = model;
		_heroPlayer = heroPlayer;
		MapInfo mapInfo = model.GetMapInfo();
		if (mapInfo != null && mapInfo.npc != null)
		{
			foreach (NpcConfigInfo config in mapInfo.npc)
			{
				Npc npc = DataCache.getDtoByCls<Npc>(config.id);
				if (npc != null)
				{
					AddUnit(npc, config);
				}
			}
		}
		UpdateSceneDto();
		_timer = TimerManager.GetTimer("NpcView");
		_timer.Setup(CHECK_INTERVAL, OnTick);
		_timer.Play();
	}

	/// <summary>Adds (or moves) the npcs whose states the scene dto carries.</summary>
	public void UpdateSceneDto()
	{
		SceneDto dto = _model.GetSceneDto();
		AddStates(dto.commonNpcStates);
		AddStates(dto.personalNpcStates);
	}

	private void AddStates(List<NpcStateDto> states)
	{
		if (states == null)
		{
			return;
		}
		foreach (NpcStateDto state in states)
		{
			AddNpcUnit(state, _mapLoaded);
		}
	}

	/// <summary>
	/// An npc the server reports at (x, y) of the ground (y is the world z). A known npc only moves
	/// there and takes the new state.
	/// </summary>
	public void AddNpcUnit(NpcStateDto dto, bool loadNow)
	{
		Npc npc = DataCache.getDtoByCls<Npc>(dto.npcId);
		if (npc == null)
		{
			GameDebuger.Log("NpcView unknown npc " + dto.npcId);
			return;
		}
		npc.x = dto.x;
		npc.z = dto.y;
		INpcUnit unit;
		if (_npcs.TryGetValue(dto.npcId, out unit))
		{
			unit.UpdateNpc(npc);
		}
		else
		{
			unit = AddUnit(npc, FindConfig(npc.id));
		}
		SetState(unit, dto);
		if (loadNow)
		{
			unit.LoadNpcGO();
		}
	}

	private static void SetState(INpcUnit unit, NpcStateDto dto)
	{
		if (unit is GateUnit && dto is GateNpcStateDto)
		{
			(unit as GateUnit).SetStateDto(dto as GateNpcStateDto);
		}
		else if (unit is ResourceCollectUnit && dto is ResourceNpcStateDto)
		{
			(unit as ResourceCollectUnit).SetStateDto(dto as ResourceNpcStateDto);
		}
		else if (unit is MonsterUnit)
		{
			(unit as MonsterUnit).UpdateBusy(dto.busy);
		}
	}

	private NpcConfigInfo FindConfig(int npcId)
	{
		MapInfo mapInfo = _model.GetMapInfo();
		if (mapInfo != null && mapInfo.npc != null)
		{
			foreach (NpcConfigInfo config in mapInfo.npc)
			{
				if (config.id == npcId)
				{
					return config;
				}
			}
		}
		NpcConfigInfo made = new NpcConfigInfo(npcId);
		made.scale = 1f;
		return made;
	}

	private INpcUnit AddUnit(Npc npc, NpcConfigInfo config)
	{
		BaseNpcUnit unit = CreateUnit(npc);
		if (unit is TriggerNpcUnit)
		{
			(unit as TriggerNpcUnit).SetHeroPlayer(_heroPlayer);
		}
		unit.Show(npc, config);
		_npcs[npc.id] = unit;
		return unit;
	}

	/// <summary>The unit class that handles the npc's type.</summary>
	private static BaseNpcUnit CreateUnit(Npc npc)
	{
		switch (npc.type)
		{
			case Npc.NpcType_Monster:
				return new MonsterUnit();
			case Npc.NpcType_Random:
				return new NpcRandomUnit();
			case Npc.NpcType_Collection:
				return new CollectUnit();
			case Npc.NpcType_DoubleTeleport:
			case Npc.NpcType_SingleTeleport:
				return new DoubleTeleportUnit();
			case Npc.NpcType_Maze:
				return new NpcMazeUnit();
			case Npc.NpcType_GuildBattleResourceCollect:
				return new ResourceCollectUnit();
			case Npc.NpcType_GuildBattleGate:
				return new GateUnit();
			case Npc.NpcType_Ornament:
				return new BaseNpcUnit();
			default:
				return new GeneralNpcUnit();
		}
	}

	public void RemoveNPC(int npcId)
	{
		INpcUnit unit;
		if (_npcs.TryGetValue(npcId, out unit))
		{
			_npcs.Remove(npcId);
			_loadPool.Remove(unit as BaseNpcUnit);
			unit.Destroy();
			// a copy's floor counts the monsters left
			CopyModel.Instance.UpdatePetRemainCount();
		}
	}

	public INpcUnit GetNpcUnit(int npcId)
	{
		INpcUnit unit;
		_npcs.TryGetValue(npcId, out unit);
		return unit;
	}

	public INpcUnit GetNpcUnit(Npc npc)
	{
		return npc == null ? null : GetNpcUnit(npc.id);
	}

	public Dictionary<int, INpcUnit> GetNpcs()
	{
		return _npcs;
	}

	/// <summary>The guild-battle gates of one group.</summary>
	public List<INpcUnit> GetNpcGatesByGroup(int groupId)
	{
		List<INpcUnit> gates = new List<INpcUnit>();
		foreach (INpcUnit unit in _npcs.Values)
		{
			NpcGate gate = unit.GetNpc() as NpcGate;
			if (unit is GateUnit && gate != null && gate.groupId == groupId)
			{
				gates.Add(unit);
			}
		}
		return gates;
	}

	public void UpdateNpcBusy(NpcBusyNotify notify)
	{
		MonsterUnit unit = GetNpcUnit(notify.npcMonsterId) as MonsterUnit;
		if (unit != null)
		{
			unit.UpdateBusy(notify.busy);
		}
	}

	/// <summary>The hero was taken elsewhere: no unit waits for it any more.</summary>
	public void ResetWaitingTrigger()
	{
		foreach (INpcUnit unit in _npcs.Values)
		{
			if (unit is TriggerNpcUnit)
			{
				(unit as TriggerNpcUnit).ResetWaiting();
			}
		}
	}

	/// <summary>The whole map is in: every shown npc loads its model.</summary>
	public void LoadNpcUnitGO()
	{
		_mapLoaded = true;
		foreach (INpcUnit unit in _npcs.Values)
		{
			unit.LoadNpcGO();
		}
	}

	/// <summary>A unit shown again without its model; it loads on a later tick.</summary>
	public void AddToLoadPool(BaseNpcUnit unit)
	{
		if (!_loadPool.Contains(unit))
		{
			_loadPool.Add(unit);
		}
	}

	private void OnTick()
	{
		for (int i = 0; i < LOADS_PER_TICK && _loadPool.Count > 0; i++)
		{
			BaseNpcUnit unit = _loadPool[0];
			_loadPool.RemoveAt(0);
			unit.LoadNpcGO();
		}
		List<INpcUnit> units = new List<INpcUnit>(_npcs.Values);
		foreach (INpcUnit unit in units)
		{
			if (unit is TriggerNpcUnit)
			{
				(unit as TriggerNpcUnit).CheckTrigger();
			}
		}
	}

	/// <summary>The world is back (after a battle, a story, a window that held it): npcs trigger again, and a monster whose
	/// battle is over can be fought again.</summary>
	public void Play()
	{
		EnableTrigger = true;
		foreach (INpcUnit unit in _npcs.Values)
		{
			if (unit is MonsterUnit)
			{
				(unit as MonsterUnit).enabled = true;
			}
		}
		if (_timer != null)
		{
			_timer.Play();
		}
	}

	public void Stop()
	{
		if (_timer != null)
		{
			_timer.Stop();
		}
	}

	public void Destroy()
	{
		if (_timer != null)
		{
			_timer.Stop();
			_timer.RemoveHandler(OnTick);
			TimerManager.RemoveTimer(_timer);
			_timer = null;
		}
		foreach (INpcUnit unit in _npcs.Values)
		{
			unit.Destroy();
		}
		_npcs.Clear();
		_loadPool.Clear();
	}
}
