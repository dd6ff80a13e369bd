/*
 * Models a guild-battle resource point NPC whose state holds the remaining resources and numbered
 * seats of queued players. Server notifications update the remaining count and the seat queues.
 * Every change to the remaining count refreshes the NpcNameAndMissionMark bar against the config
 * maximum. Triggering in normal UI mode opens the collect window unless the point is empty, and
 * SetStateDto must come before any update, queue or trigger call.
 */
using System;
using System.Linq;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.guild.dto;
using com.obrevel.xy.modules.scene.data;

public class ResourceCollectUnit : TriggerNpcUnit
{
	public const int Type_Null = 0;
	public const int Type_Collect = 1;
	public const int Type_Defence = 2;
	
	private ResourceNpcStateDto _stateDto;
	
	public ResourceCollectUnit()
	{
		
	}
	
	public void UpdateResource(ResourcePointUpdateNotify notify)
	{
		_stateDto.remainResources = notify.remainResource;
		
		SetResourceBar();
	}
	
	/// <summary>
	/// The first player in a seat collects and later ones defend. A player joining empty seat 0
	/// gets Type_Collect, and a second one gets Type_Defence. A pos past the last seat returns
	/// Type_Null and adds nothing.
	/// </summary>
	public int PlayerQueueIn(QueueInNotify notify)
	{
		if (notify.pos < _stateDto.seats.Count)
		{
			ResourceSeatDto dto = _stateDto.seats[notify.pos];
			dto.playerInfos.Add(notify.playerInfo);
			if (dto.playerInfos.Count == 1)
			{
				return Type_Collect;
			}
			else
			{
				return Type_Defence;
			}
		}
		
		return Type_Null;
	}
	
	/// <summary>
	/// Removes only the first matching player in that seat.
	/// </summary>
	public void PlayerQueueOut(QueueOutNotify notify)
	{
		if (notify.pos < _stateDto.seats.Count)
		{
			ResourceSeatDto dto = _stateDto.seats[notify.pos];
			for (int i = 0; i < dto.playerInfos.Count; i++)
			{
				if (dto.playerInfos[i].playerId == notify.playerInfo.playerId)
				{
					dto.playerInfos.RemoveAt(i);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Reports whether the local player is queued in any seat.
	/// </summary>
	public bool isHere()
	{
		if (_stateDto.seats != null && _stateDto.seats.Count > 0)
		{
			for (int i = 0; i < _stateDto.seats.Count; i++) 
			{
				ResourceSeatDto dto = _stateDto.seats[i];
				if(dto.playerInfos != null && dto.playerInfos.Count > 0)
				{
					for (int j = 0; j < dto.playerInfos.Count; j++) 
					{
						if(dto.playerInfos[j].playerId == PlayerModel.Instance.GetPlayerId())
						{
							return true;
						}
					}
				}
				
			}
		}
		
		return false;
	}

	/// <summary>
	/// Empties each seat's player list but keeps the seats themselves.
	/// </summary>
	public void ClearSeats()
	{
		if (_stateDto.seats != null && _stateDto.seats.Count > 0)
		{
			for (int i = 0; i < _stateDto.seats.Count; i++) 
			{
				ResourceSeatDto dto = _stateDto.seats[i];
				if(dto.playerInfos != null && dto.playerInfos.Count > 0)
				{
					dto.playerInfos.Clear();
				}
				
			}
		}
	}
	
	public int getRemainResource()
	{
		return _stateDto.remainResources;
	}
	
	public void SetStateDto(ResourceNpcStateDto dto)
	{
		_stateDto = dto;
		SetResourceBar();
	}
	
	/// <summary>
	/// Skipped until the unit's game object exists; AfterInit calls it again once it does.
	/// </summary>
	private void SetResourceBar()
	{
		int max = (_npc as NpcResourceCollect).resource.max;
		if (_unitGameObject != null)
		{
			NpcNameAndMissionMark mark = _unitGameObject.GetComponent<NpcNameAndMissionMark>();
			if (mark != null)
			{
				mark.SetResourceBar(_stateDto.remainResources,max);
			}
		}
	}
	
	protected override string GetDefaultNpcStyle()
	{
		return "common_01";
	}

	protected override bool NeedTrigger()
	{
		return true;
	}

    protected override void AfterInit()
	{
        AppUtils.GetComponent<NpcNameAndMissionMark>(_unitGameObject).SetNpcData(GetNpc());
		SetResourceBar();
	}

	public override void DoTrigger()
	{
		if (UIManager.Instance.UIMode != UIMode.Normal)
			return;
		
		base.DoTrigger();
		// A null state or zero remaining resources shows the depletion tip instead of the window.
		if (_stateDto == null || _stateDto.remainResources == 0)
		{
			TipManager.AddRedTip(I18nMessagesManager.gettext("当前采集点的秋明石已经枯竭！"));
			return;
		}
		ProxyGuildModule.OpenGuildBattleResourceCollectOpt(_stateDto);
	}
	
	public override void Destroy()
	{
		base.Destroy();
	}
}
