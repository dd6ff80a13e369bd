/*
 * Singleton registry of follow pets keyed by player id, where each entry is a spawned pet model
 * whose parent object holds its PetFollowInfo. It sends follow and unfollow requests for the local
 * player and updates the scene's player records and the pet cage on success. It creates, shows,
 * hides or destroys follow-pet holders in response to settings, notifications and scene state. It
 * also relays battle start and finish events by player id to listeners such as the pet name
 * labels. An entry is added by PetFollowInfo once its model loads, so a holder exists before its
 * entry does.
 */
using UnityEngine;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;

public class PetFollowModel
{
	/// <summary>
	/// Values are pet models; freeing one means despawning the model and destroying its parent
	/// holder.
	/// </summary>
	Dictionary<string, GameObject> playerFollowPet;
	
	public delegate void OnBattleGameStartFource(string playerId);
	public delegate void OnBattleGameFinishFource(string playerId);
	public OnBattleGameStartFource OnBattleGameStart;
	public OnBattleGameFinishFource OnBattleGameFinish;
	
	public PetFollowModel() 
	{
		playerFollowPet = new Dictionary<string, GameObject>();
	}
	
	private static readonly PetFollowModel instance = new PetFollowModel();
	public static PetFollowModel Instance{get{return instance;}}
	
	/// <summary>
	/// Pet chosen by the local player and not yet sent; it is cleared after a successful follow
	/// request.
	/// </summary>
	public string CurFollowPetId{get;set;}
	
	
	public Dictionary<string, GameObject> GetPlayerFollowPetDic()
	{
		return playerFollowPet;
	}
	
	/// <summary>
	/// Nothing is sent when the chosen pet is already the cage's follow pet; with no choice, an
	/// unfollow is sent only if _removePetFollow is true.
	/// </summary>
	public void SetFolloDataToServies(bool _removePetFollow)
	{
		if(CurFollowPetId != null)
		{
			if(CurFollowPetId == PetCageModel.Instance.GetPetCageDto().followPetId)
			{
				return;
			}
			
			ServiceRequestAction.requestServer(com.obrevel.xy.services.PetService.follow(CurFollowPetId), 
			                                       I18nMessagesManager.gettext("设置跟随宠物中"),
			                                       SetFollowPetSuccess,
			                                       SetFollowPetFail);
		}
		else if(_removePetFollow)
		{
			ServiceRequestAction.requestServer(com.obrevel.xy.services.PetService.unFollow(), 
			                                       I18nMessagesManager.gettext("取消宠物跟随"),
			                                       RemoveFollowPetSuccess,
			                                       RemoveFollowPetFail);
		}
	}
	
	/// <summary>
	/// Writes the new follow pet into the local player's scene record and the cage, then spawns it;
	/// if the chosen pet is not in the cage, the current main pet is used.
	/// </summary>
	private void SetFollowPetSuccess(GeneralResponse e)
	{
		int petId = -1;
		PetDto petdto = PetCageModel.Instance.GetPetDto(CurFollowPetId);
        List<SimpleXYPlayerDto> playerDtos = WorldManager.Instance.getWorldModel().GetSceneDto().playerDtos;
        if(petdto != null)
		{
			petId = petdto.pet.id;
			for(int i = 0; i < playerDtos.Count; ++i)
	        {
	            if(playerDtos[i].id == PlayerModel.Instance.GetPlayerId())
	            {
	                playerDtos[i].followPetId = petdto.pet.id;
	                playerDtos[i].followPet = petdto.pet;
	            }
	        }
			PetCageModel.Instance.GetPetCageDto().followPetId = CurFollowPetId;
		}
		else
		{
			//设置主pet为跟随pet
			petId = PetCageModel.Instance.CurrPet.pet.id;
			for(int i = 0; i < playerDtos.Count; ++i)
	        {
	            if(playerDtos[i].id == PlayerModel.Instance.GetPlayerId())
	            {
	                playerDtos[i].followPetId = PetCageModel.Instance.CurrPet.pet.id;
	                playerDtos[i].followPet = PetCageModel.Instance.CurrPet.pet;
	            }
	        }
			PetCageModel.Instance.GetPetCageDto().followPetId = PetCageModel.Instance.CurrPet.id;
		}
		InitFollowPet(PlayerModel.Instance.GetPlayer().id, petId);
		CurFollowPetId = null;
	}
	
	private void SetFollowPetFail(ErrorResponse e)
	{
		TipManager.AddRedTip(e.message);
	}
	
	/// <summary>
	/// Clears the cage's follow pet and frees the local player's follow model and holder.
	/// </summary>
	private void RemoveFollowPetSuccess(GeneralResponse e)
	{
		PetCageModel.Instance.GetPetCageDto().followPetId = null;
		Instance.RemoveFollowPet(PlayerModel.Instance.GetPlayer().id);
	}
	
	private void RemoveFollowPetFail(ErrorResponse e)
	{
		TipManager.AddRedTip(e.message);
	}
	
	/// <summary>
	/// Returns early when the player object or view is missing, when another player is riding, in
	/// boss or guild battle scenes, when follow pets are switched off in settings, or when the same
	/// pet is already following. Otherwise it creates a new holder under the world layer, and
	/// InitPet replaces any earlier pet for that player.
	/// </summary>
	public void InitFollowPet(string _playerId, int _petId)
	{
		GameObject playerObj = WorldManager.Instance.GetWorldView().GetPlayerObject(_playerId);
		if(playerObj == null)
		{
			return;
		}
		
		PlayerView playerView = playerObj.GetComponent<PlayerView>();
		if(playerView == null || playerView.GetPlayerObject() == null)
		{
			return;
		}
		
		SimpleXYPlayerDto simpleDto = WorldManager.Instance.getWorldModel().GetSimpleXYPlayerDto(_playerId);
		// Riding hides follow pets only for other players; the local player keeps one while
		// mounted.
		if(simpleDto.mountDto.ridingPetId != 0 && _playerId != PlayerModel.Instance.GetPlayerId())
		{
			return;
		}
		
		Pet pet = DataCache.getDtoByCls<Pet>(_petId);
		
		if(BossModel.Instance.InBossScene() || GuildBattleModel.Instance.InGuildBattleScene())
		{
			return;
		}
		
		if(!SystemSetting.ShowFollowPet)
		{
			return;
		}
		
		if(playerFollowPet.ContainsKey(_playerId) && playerFollowPet[_playerId] != null)
		{
			PetFollowInfo petInfo = playerFollowPet[_playerId].transform.parent.GetComponent<PetFollowInfo>();
			if(petInfo != null)
			{
				if(_petId == petInfo.GetPetId())
				{
					return;
				}
			}
		}

		GameObject pfobj = new GameObject();
		pfobj.transform.parent = LayerManager.Instance.getWorldLayer().transform;
		pfobj.name = _playerId + " FollowPet: " + _petId;
		PetFollowInfo pfi = pfobj.AddComponent<PetFollowInfo>();
		pfi.InitPet(_playerId, _petId);
		// The holder is active only while other players are shown.
		pfobj.SetActive(WorldView.ShowOtherPlayer);
		
	}
	
	public void SetPetFollowUnitInDic(string _playerId, GameObject _unit)
	{
		if(playerFollowPet.ContainsKey(_playerId))
		{
			playerFollowPet[_playerId] = _unit;
		}
		else
		{
			playerFollowPet.Add(_playerId, _unit);
		}
	}
	
	/// <summary>
	/// ShowOtherPlayer decides whether holders are active; when they are, the follow-pet setting
	/// decides whether pets are spawned for the scene or all destroyed.
	/// </summary>
	public void CheckShowOrHideAllFollowPet()
	{
		if(WorldView.ShowOtherPlayer)
		{
			ActiveAllFollowPet(true);
			
			ShowOrHideAllFollowPet(SystemSetting.ShowFollowPet);
		}
		else
		{
			ActiveAllFollowPet(false);
		}
	}
	
	/// <summary>
	/// Toggles each holder, the model's parent, rather than the model itself.
	/// </summary>
	public void ActiveAllFollowPet(bool b)
	{
		foreach(KeyValuePair<string, GameObject> kvp in playerFollowPet)
		{
			kvp.Value.transform.parent.gameObject.SetActive(b);
		}
	}
	
	/// <summary>
	/// Unlike ActiveAllFollowPet, this toggles only the model and leaves the holder and its
	/// PetFollowInfo active.
	/// </summary>
	public void ActiveFollowPet(string _playerId, bool b)
	{
		if(playerFollowPet.ContainsKey(_playerId) && playerFollowPet[_playerId] != null)
		{
			playerFollowPet[_playerId].SetActive(b);
		}
	}
	
	/// <summary>
	/// Showing calls InitFollowPet for every scene player, and that call skips pets already in
	/// place; hiding frees every model and holder and empties the registry.
	/// </summary>
	public void ShowOrHideAllFollowPet(bool b)
	{
		if(b)
		{
			List<SimpleXYPlayerDto> dtos = WorldManager.Instance.getWorldModel().GetSceneDto().playerDtos;
			foreach(SimpleXYPlayerDto dto in dtos)
			{
				InitFollowPet(dto.id, dto.followPetId);
			}
		}
		else
		{
			foreach(KeyValuePair<string, GameObject> kvp in playerFollowPet)
			{
				GameObject parent = kvp.Value.transform.parent.gameObject;
				ResourcePoolManager.Instance.Despawn (kvp.Value, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
				GameObject.Destroy(parent);
			}
			playerFollowPet.Clear();
		}
	}
	
	/// <summary>
	/// The entry is removed even when its model is already null.
	/// </summary>
	public void RemoveFollowPet(string _playerId)
	{
		if(playerFollowPet.ContainsKey(_playerId))
		{
			if(playerFollowPet[_playerId] != null)
			{
				GameObject parent = playerFollowPet[_playerId].transform.parent.gameObject;
				ResourcePoolManager.Instance.Despawn (playerFollowPet[_playerId], ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
				GameObject.Destroy(parent);
			}
			playerFollowPet.Remove(_playerId);
		}
	}
	
	/// <summary>
	/// followPet is replaced only when the new id resolves to pet data, but followPetId is always
	/// overwritten.
	/// </summary>
	public void SetPlayerFollowPetId(string _playerId, int _petId)
	{
		List<SimpleXYPlayerDto> playerDtos = WorldManager.Instance.getWorldModel().GetSceneDto().playerDtos;
        foreach(SimpleXYPlayerDto dto in playerDtos)
        {
            if(dto.id == _playerId)
            {
                dto.followPetId = _petId;
				Pet pet = DataCache.getDtoByCls<Pet>(_petId);
                if(pet != null)
                {
                    dto.followPet = pet;
                }
            }
        }
	}
	
	/// <summary>
	/// A notification with no pet means the player stopped having a follow pet.
	/// </summary>
	public void SetShowOrHidePetFollow(PetFollowNotify notify)
	{
		if(notify.pet != null)
		{
			InitFollowPet(notify.playerId, notify.petId);
		}
		else
		{
			RemoveFollowPet(notify.playerId);
		}
	}
	
	public void InitAllFollowWhenGameStart(SimpleXYPlayerDto _dto)
	{
		if(_dto.followPet != null)
		{
			InitFollowPet(_dto.id, _dto.followPetId);
		}
		else
		{
			RemoveFollowPet(_dto.id);
		}
	}
	
	/// <summary>
	/// The wander countdown is restarted before the holder is moved onto the player, so the pet
	/// starts from the player's new position.
	/// </summary>
	public void ResetFolloPetPosition(Vector3 _playerV3, string _playerId)
	{
		if(playerFollowPet.ContainsKey(_playerId))
		{
			GameObject petObj = playerFollowPet[_playerId];
			//now the petObj is not player, it is the character object.
			if(petObj != null)
			{
				PetFollowInfo _pfInfo = petObj.transform.parent.GetComponent<PetFollowInfo>();
				if(_pfInfo != null)
				{
					_pfInfo.CancleWalkAI();
				}
				petObj.transform.parent.position = _playerV3;
			}
		}
	}
	
	public void CheckBattleGameStart(string playerId)
	{
		if(OnBattleGameStart != null)
		{
			OnBattleGameStart(playerId);
		}
	}
	
	public void CheckBattleGameFinish(string playerId)
	{
		if(OnBattleGameFinish != null)
		{
			OnBattleGameFinish(playerId);
		}
	}
	
	/// <summary>
	/// With a "Mount_HUD" child the point is 0.3 above it; without one it is 2.5 above the object,
	/// so an object at y = 1 gives y = 3.5.
	/// </summary>
	public Vector3 FindThePetPositionInTheWorld(GameObject Obj)
	{
		Transform trans = Obj.transform;
		if(trans == null)
		{
			return new Vector3(0f, 0f, 0f);
		}
		Transform PetHud = Utility.GetChildTransform(trans, "Mount_HUD");
		Vector3 petPosition = new Vector3(0f, 0f, 0f);
		if(PetHud == null)
		{
			Transform ns = trans;
			PetHud = ns;
			PetHud.position = new Vector3(ns.position.x, ns.position.y, ns.position.z);
			petPosition = new Vector3(PetHud.position.x, (PetHud.position.y + 2.5f), PetHud.position.z);
		}
		else
		{
			petPosition = new Vector3(PetHud.position.x, (PetHud.position.y + 0.3f), PetHud.position.z);
		}
		return petPosition;
	}
}
