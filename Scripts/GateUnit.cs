/*
 * Models a guild-battle gate NPC that keeps its state object from the server, tracks the players
 * queued at the gate, and opens the gate's guild-battle window when triggered in normal UI mode.
 * SetStateDto must run before any queue or trigger call, because those calls read _stateDto
 * directly.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.guild.dto;

public class GateUnit : TriggerNpcUnit
{
	public const int Type_DefenceGate = 3;
	private GateNpcStateDto _stateDto;
	
	public GateUnit()
	{
		
	}
	
	public void SetStateDto(GateNpcStateDto dto)
	{
		_stateDto = dto;
	}
	
	/// <summary>
	/// Appends the joining player to the state's queue, creating the list on first use, and always
	/// reports Type_DefenceGate; duplicates are not checked.
	/// </summary>
	public int PlayerQueueIn(QueueInNotify notify)
	{
		if (_stateDto.queue == null)
		{
			_stateDto.queue = new List<SeatPlayerInfoDto>();
		}

		_stateDto.queue.Add(notify.playerInfo);
		return Type_DefenceGate;
	}

	/// <summary>
	/// Removes only the first queued entry whose playerId matches; an absent player leaves the
	/// queue unchanged.
	/// </summary>
	public void PlayerQueueOut(QueueOutNotify notify)
	{
		if (_stateDto.queue != null && _stateDto.queue.Count > 0)
		{
			for (int i = 0; i < _stateDto.queue.Count; i++)
			{
				if (_stateDto.queue[i].playerId == notify.playerInfo.playerId)
				{
					_stateDto.queue.RemoveAt(i);
					break;
				}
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
	}

	/// <summary>
	/// Does nothing outside UIMode.Normal.
	/// </summary>
	public override void DoTrigger()
	{
		if (UIManager.Instance.UIMode != UIMode.Normal)
			return;
		
		base.DoTrigger();
		ProxyGuildModule.OpenGuildBattleGateOpt(_stateDto);
	}
	
	/// <summary>
	/// Lets any PopoTrigger on the unit run its exit handling and then removes it, before the base
	/// teardown.
	/// </summary>
	public override void Destroy()
	{
		PopoTrigger pop = _unitGameObject.GetComponent<PopoTrigger>();
		if (pop != null)
		{
			pop.OnPopExit();
			UnityEngine.Object.Destroy(pop);
		}
		
		base.Destroy();
	}
}
