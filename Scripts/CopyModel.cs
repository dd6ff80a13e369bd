/*
 * Tracks the player's current dungeon run and keeps the remaining-monster label, the floor
 * teleport NPCs and auto hang-up path finding in step with the NPCs in the scene. A scene change
 * comes in through SetPetCount and a passive refresh through UpdatePetCount. Both count NpcMonster
 * units, toggle the teleport units and refresh the label. The challenge type comes from
 * MyChoseCopyType unless MyCopyDto has a positive keepCopyId, in which case its saved
 * challengeType is used, and the same rule is applied wherever the type matters. The delegates let
 * listeners react to pass, reward and monster-count events raised by this singleton.
 */
using UnityEngine;
using com.obrevel.xy.modules.copy.dto;
using ProtoBuf;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.copy.data;
using com.obrevel.xy.modules.scene.data;
using System.Collections.Generic;

public class CopyModel
{
									//副本是否通关
	public delegate void UPDATECOPYCONTENT(CopyPassNotify notify);
	public UPDATECOPYCONTENT UpdateCopyContent;

	public delegate void CALL_COPYPASS_REWARDS();
	public CALL_COPYPASS_REWARDS CallCopyPassRewards;

						//获取 副本信息 后 更新副本中的信息
	public delegate void Call_CopyPetRemain();
	public Call_CopyPetRemain CallCopyPetRemain;
#region Model 
							//副本信息
	PlayerCopyDto playerCopyDto;
							//保存的副本信息，在切换地图后显示的按钮不会消失,为了保存切换后的副本信息，用这个字段保存
	public PlayerCopyDto MyCopyDto { get; set; }
							//我选择的副本类型 1 普通 2 困难
	public int MyChoseCopyType { get; set; }
							//副本通关状态
	public bool isCopyPassed { get; set; }

	/// <summary>
	/// Set only by SetPetCount. SetRemainPetByType reads its id to place the current scene in a
	/// multi-floor copy, so SetPetCount has to run before such a label refresh.
	/// </summary>
	SceneDto _sceneDto;

	/// <summary>
	/// Written by SetRemainPetByType; while it is unassigned, every label refresh is skipped.
	/// </summary>
	public UILabel remainPetLbl;


	/// <summary>
	/// Nearest monster found by JudgeCloserNpc, or null when none is present; FindDouTeleport paths
	/// to it in preference to the teleport.
	/// </summary>
	Npc distancePlayerCloserNpc;
							//由于副本是开启了自动战斗所以 超出了传送阵坐标会自动回来 故要记录生成的传送阵npc
	public Npc doubleTeleportNpc;
#endregion

#region Init
	private CopyModel() { }
	/// <summary>
	/// Created once at type initialisation; the private constructor leaves Instance as the only way
	/// to reach the model.
	/// </summary>
	private static readonly CopyModel instance = new CopyModel();
	public static CopyModel Instance
	{
		get
		{
			return instance;
		}
	}
#endregion

#region Update Copy Data
							//更新副本是否通关
	public void UpdateCopyIsPass(CopyPassNotify notify)
	{
		if (UpdateCopyContent != null)
			UpdateCopyContent(notify);

		// Uses the copy saved by SetCopyDto, which is kept apart from MyCopyDto.
		if(playerCopyDto!=null)
			DailyCopyUIInfoModel.Instance.UpdateCopyContentWhenCopyIsPass(playerCopyDto.copyId, false);

		// Runs on every pass notification, whether or not a copy was saved.
		DailyCopyUIInfoModel.Instance.UpdateKeepCopyId( 0 );
	}
	
	public void CallCopyPassReward()
	{
		if (CallCopyPassRewards != null)
			CallCopyPassRewards();
	}
							//保存当前遍历副本 的Dto
	public void SetCopyDto(PlayerCopyDto _playerCopyDto)
	{
		playerCopyDto = _playerCopyDto;
	}

	public PlayerCopyDto GetCopyDto()
	{
		return playerCopyDto;
	}

	public void UpdatePetRemainCount()
	{
		if (CallCopyPetRemain != null)
			CallCopyPetRemain();
	}

							//切换场景设置怪物数量
	public void SetPetCount(SceneDto sceneDto)
	{
		_sceneDto = sceneDto;
		// The count is taken first and handed to the label refresh only after the teleport units
		// have been toggled.
		int count = GetCurSceneMonsterNpcCount();
		SetNpcDoubleTele();
		JudgePassCopyOrNot(count);

		if (PlayerModel.Instance.IsAutoHangUp())
		{
			JudgeCloserNpc();
			FindDouTeleport();
		}
	}
							//被动刷新怪物数量 刷新没有遍历怪物窗口数据
	public void UpdatePetCount()
	{
		// Unlike SetPetCount, this path does no path finding. Clearing the nearest monster at zero
		// lets a later FindDouTeleport head for the teleport instead.
		int count = GetCurSceneMonsterNpcCount();
		if (count == 0)
			distancePlayerCloserNpc = null;
		JudgePassCopyOrNot(count);
		// Under auto hang-up, FindDoubleNpcWhenIsAutoHangUp toggles the teleports once no monster
		// is left.
		if (!PlayerModel.Instance.IsAutoHangUp())
			SetNpcDoubleTele();
	}

	int GetCurSceneMonsterNpcCount()
	{
		int petCount = 0;
		// Only NpcMonster entries count, so teleport and other NPC units in the view are left out.
		Dictionary<int, INpcUnit> npcs = WorldManager.Instance.GetNpcView().GetNpcs();
		foreach (KeyValuePair<int, INpcUnit> de in npcs)
		{
			if (de.Value.GetNpc() is NpcMonster)
				petCount++;
		}
		return petCount;
	}

	void JudgePassCopyOrNot(int petCount)
	{
		// After a pass, the label keeps its last text.
		if (isCopyPassed) return;
		PlayerCopyDto _playerCopyDto = Instance.MyCopyDto;
		if (_playerCopyDto == null)
			return;
		Copy copy = DataCache.getDtoByCls<Copy>(_playerCopyDto.copyId);
		if (copy == null)
			return;

		if (_playerCopyDto.keepCopyId <= 0)
			SetRemainPetByType(Instance.MyChoseCopyType, copy, petCount);
		else SetRemainPetByType(_playerCopyDto.challengeType, copy, petCount);

	}

	/// <summary>
	/// Picks the label text for the floor; the easy or hard list holds the copy's scene ids in
	/// order. A single-floor copy or the last floor shows the passed text once
	/// JudgeIsKillMustKillPet finds no pass NPC left, whatever petCount is. An earlier floor shows
	/// the count until it reaches zero, then the next-floor text. For easy = [101, 102, 103], scene
	/// 103 gives index 2 = Count - 1, the last-floor case, while scene 102 gives index 1, an
	/// earlier floor. A type other than 1 or 2 leaves the label untouched.
	/// </summary>
	void SetRemainPetByType(int challengeType, Copy copy, int petCount)
	{

		if (remainPetLbl == null)
			return;

		if (challengeType == 1)
		{
			if (copy.easy.Count == 1)
			{
				if (!JudgeIsKillMustKillPet(copy))
					remainPetLbl.text = I18nMessagesManager.gettext("剩余怪物:") + petCount;
				else remainPetLbl.text = I18nMessagesManager.gettext("[f8c460]已通关[-]");
			}
			else if (copy.easy.IndexOf(_sceneDto.id) == copy.easy.Count - 1)
			{
				if (!JudgeIsKillMustKillPet(copy))
					remainPetLbl.text = I18nMessagesManager.gettext("剩余怪物:") + petCount;
				else remainPetLbl.text = I18nMessagesManager.gettext("[f8c460]已通关[-]");
			}
			else
			{
				if (petCount > 0)
					remainPetLbl.text = I18nMessagesManager.gettext("剩余怪物:") + petCount;
				else remainPetLbl.text = I18nMessagesManager.gettext("[f8c460]可通往下一层[-]");
			}
		}
		else if (challengeType == 2)
		{
			if (copy.hard.Count == 1)
			{
				if (!JudgeIsKillMustKillPet(copy))
					remainPetLbl.text = I18nMessagesManager.gettext("剩余怪物:") + petCount;
				else remainPetLbl.text = I18nMessagesManager.gettext("[f8c460]已通关[-]");
			}
			else if (copy.hard.IndexOf(_sceneDto.id) == copy.hard.Count - 1)
			{
				if (!JudgeIsKillMustKillPet(copy))
					remainPetLbl.text = I18nMessagesManager.gettext("剩余怪物:") + petCount;
				else remainPetLbl.text = I18nMessagesManager.gettext("[f8c460]已通关[-]");
			}
			else
			{
				if (petCount > 0)
					remainPetLbl.text = I18nMessagesManager.gettext("剩余怪物:") + petCount;
				else remainPetLbl.text = I18nMessagesManager.gettext("[f8c460]可通往下一层[-]");
			}
		}
	}
#endregion
#region Set Copy Search Npc Data

							//当副本开启自动挂机时 游戏 会自动 遍历 该层 怪物
	public void FindDoubleNpcWhenIsAutoHangUp()
	{
		if (PlayerModel.Instance.IsAutoHangUp())
		{
			JudgeCloserNpc();
				
			// With no monster to chase, the teleports are refreshed so doubleTeleportNpc is
			// current before path finding.
			if (distancePlayerCloserNpc == null)
				SetNpcDoubleTele();
			
			FindDouTeleport();
		}
	}
	
	/// <summary>
	/// Scans the monsters by squared distance from the hero, which keeps the order of real
	/// distances without a square root. The first monster seeds the minimum, and only a strictly
	/// smaller value replaces it, so for squared distances 25, 9, 9 the first monster at 9 wins. If
	/// the view holds NPCs but none are monsters, the result is still null.
	/// </summary>
	void JudgeCloserNpc()
	{
		Dictionary<int, INpcUnit> npcs = WorldManager.Instance.GetNpcView().GetNpcs();
		if (npcs.Count == 0)
		{
			distancePlayerCloserNpc = null;
			return;
		}

		Npc _npc = null;
		bool isFirst = true;
		float distance = 9999999f;

		Vector3 locaVec = WorldManager.Instance.GetWorldView().GetHeroView().transform.position;
		foreach (KeyValuePair<int, INpcUnit> de in npcs)
		{
			if (de.Value.GetNpc() is NpcMonster)
			{
				Npc _tempNpc = de.Value.GetNpc();
				if (!isFirst)
				{
					float tempDistance = Vector3.SqrMagnitude(locaVec - new Vector3(_tempNpc.x, _tempNpc.y, _tempNpc.z));
					if (distance > tempDistance)
					{
						distance = tempDistance;
						_npc = _tempNpc;
					}
				}
				else
				{
					_npc = _tempNpc;
					isFirst = false;
					distance = Vector3.SqrMagnitude(locaVec - new Vector3(_tempNpc.x, _tempNpc.y, _tempNpc.z));
				}
			}
		}

		distancePlayerCloserNpc = _npc;
	}



	void SetNpcDoubleTele()
	{
		PlayerCopyDto _playerCopyDto = Instance.MyCopyDto;

		if (_playerCopyDto == null)
			return;

		if (_playerCopyDto.keepCopyId <= 0)
		{
			if (Instance.MyChoseCopyType == 1)
				CopyEasyType(_playerCopyDto);
			else if (Instance.MyChoseCopyType == 2)
				CopyHardType(_playerCopyDto);
		}
		else
		{
			if (_playerCopyDto.challengeType == 1)
				CopyEasyType(_playerCopyDto);
			else if (_playerCopyDto.challengeType == 2)
				CopyHardType(_playerCopyDto);
		}
	}

	/// <summary>
	/// Each configured easy teleport NPC that has a live unit is hidden while pass NPCs remain and
	/// shown once they are gone. doubleTeleportNpc ends up as the last such unit's NPC.
	/// </summary>
	void CopyEasyType(PlayerCopyDto copyDto)
	{
		Copy copy = DataCache.getDtoByCls<Copy>(copyDto.copyId);

		if(copy.easyTeleport.Count!=0)
		{
			for (int i = 0; i < copy.easyTeleport.Count; i++)
			{
				Npc npc = DataCache.getDtoByCls<Npc>(copy.easyTeleport[i]);
				if (npc != null)
				{
					INpcUnit iNpcUnit = WorldManager.Instance.GetNpcView().GetNpcUnit(npc);
					if (iNpcUnit != null)
					{
						if (!JudgeIsKillMustKillPet(copy))
							iNpcUnit.SetActiveUnit(false);
						else iNpcUnit.SetActiveUnit(true);
						doubleTeleportNpc = iNpcUnit.GetNpc();
					}
				}
			}
		}
	}

	/// <summary>
	/// Same as CopyEasyType, driven by the hard teleport list.
	/// </summary>
	void CopyHardType(PlayerCopyDto copyDto)
	{
		Copy copy = DataCache.getDtoByCls<Copy>(copyDto.copyId);
		if (copy.hardTeleport.Count != 0)
		{
			for (int i = 0; i < copy.hardTeleport.Count; i++)
			{
				Npc npc = DataCache.getDtoByCls<Npc>(copy.hardTeleport[i]);
				if (npc != null)
				{
					INpcUnit iNpcUnit = WorldManager.Instance.GetNpcView().GetNpcUnit(npc);
					if (iNpcUnit != null)
					{
						if(iNpcUnit!=null)
						{
							if (!JudgeIsKillMustKillPet(copy))
								iNpcUnit.SetActiveUnit(false);
							else iNpcUnit.SetActiveUnit(true);
							doubleTeleportNpc = iNpcUnit.GetNpc();
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns true when no NPC key in the scene appears in the pass list for the chosen type; an
	/// empty scene counts as cleared. A kept run uses its saved challengeType; otherwise MyChoseCopyType is used.
	/// </summary>
	bool JudgeIsKillMustKillPet(Copy _copy)
	{
		int copyType = Instance.MyChoseCopyType;
		if (Instance.MyCopyDto != null && Instance.MyCopyDto.keepCopyId > 0)
			copyType = Instance.MyCopyDto.challengeType;
		Dictionary<int, INpcUnit> npcs = WorldManager.Instance.GetNpcView().GetNpcs();
		if (npcs != null && npcs.Count > 0)
		{
			foreach (KeyValuePair<int, INpcUnit> de in npcs)
			{
				// A copy type other than 1 or 2 never matches, so the method returns true.
				if (copyType == 1)
				{
					if (_copy.passPets.IndexOf(de.Key) != -1)
						return false;
				}
				else if (copyType == 2)
				{
					if (_copy.hardPassPets.IndexOf(de.Key) != -1)
						return false;
				}
			}
		}
		return true;
	}

	void FindDouTeleport()
	{
        // The nearest monster takes priority. The teleport is chased only when no monster is
        // known, and with neither, nothing happens.
        if (doubleTeleportNpc != null && distancePlayerCloserNpc == null)
            MissionGuidePathFinder.Instance.FindNpc(doubleTeleportNpc, true);
        else if (distancePlayerCloserNpc != null)
            MissionGuidePathFinder.Instance.FindNpc(distancePlayerCloserNpc, true);
	}
#endregion
}
