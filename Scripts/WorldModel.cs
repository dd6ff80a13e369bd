using System.Collections.Generic;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.player.dto;

/// <summary>
/// The current scene's data: the server's SceneDto (players, npc states, scene table row) and the
/// map file of its resource (npc placements, cameras, walk grid), read by MapLoader.
/// </summary>
public class WorldModel
{
	public delegate void PlayerListUpdateDelegate();
	/// <summary>Raised when a player joins or leaves the scene.</summary>
	public PlayerListUpdateDelegate OnPlayerListUpdate;

	private SceneDto _sceneDto;
	private MapDataInfo _mapData;

	public WorldModel(SceneDto dto)
	{
		_sceneDto = dto;
		if (_sceneDto.playerDtos == null)
		{
			_sceneDto.playerDtos = new List<SimpleXYPlayerDto>();
		}
	}

	public SceneDto GetSceneDto()
	{
		return _sceneDto;
	}

	/// <summary>A scene with a positive sceneResId uses that scene's map; otherwise its own.</summary>
	public int GetMapId()
	{
		if (_sceneDto.sceneMap != null && _sceneDto.sceneMap.sceneResId > 0)
		{
			return _sceneDto.sceneMap.sceneResId;
		}
		return _sceneDto.sceneMap != null ? _sceneDto.sceneMap.id : _sceneDto.id;
	}

	public string GetReourceID()
	{
		return GetMapId().ToString();
	}

	public void SetMapData(MapDataInfo data)
	{
		_mapData = data;
	}

	public MapDataInfo GetMapDataInfo()
	{
		return _mapData;
	}

	public MapInfo GetMapInfo()
	{
		return _mapData == null ? null : _mapData.mapInfo;
	}

	/// <summary>What the fog and lighting of the map are drawn from: the map file itself.</summary>
	public MapDataInfo GetMapRenderInfo()
	{
		return _mapData;
	}

	public List<SimpleXYPlayerDto> GetPlayers()
	{
		return _sceneDto.playerDtos;
	}

	public SimpleXYPlayerDto GetSimpleXYPlayerDto(string playerId)
	{
		foreach (SimpleXYPlayerDto dto in _sceneDto.playerDtos)
		{
			if (dto.id == playerId)
			{
				return dto;
			}
		}
		return null;
	}

	public void AddPlayer(SimpleXYPlayerDto dto)
	{
		if (GetSimpleXYPlayerDto(dto.id) != null)
		{
			return;
		}
		_sceneDto.playerDtos.Add(dto);
		RaisePlayerListUpdate();
	}

	public void RemovePlayer(string playerId)
	{
		SimpleXYPlayerDto dto = GetSimpleXYPlayerDto(playerId);
		if (dto != null)
		{
			_sceneDto.playerDtos.Remove(dto);
			RaisePlayerListUpdate();
		}
	}

	/// <summary>Another player of this scene went up a grade.</summary>
	public void UpdateSameScenePlayerGrade(com.obrevel.xy.modules.player.dto.PlayerExpNotify notify)
	{
		SimpleXYPlayerDto dto = GetSimpleXYPlayerDto(notify.playerId);
		if (dto != null)
		{
			dto.grade = notify.grade;
			RaisePlayerListUpdate();
		}
	}

	/// <summary>A player of this scene went into (or came out of) a game.</summary>
	public void UpdatePlayerGameState(string playerId, bool inGame)
	{
		SimpleXYPlayerDto dto = GetSimpleXYPlayerDto(playerId);
		if (dto != null)
		{
			dto.game = inGame;
		}
	}

	private void RaisePlayerListUpdate()
	{
		if (OnPlayerListUpdate != null)
		{
			OnPlayerListUpdate();
		}
	}
}
