/*
 * Billboarded name label for a follow pet that also shows a fighting marker while its player is in
 * a battle game. It subscribes to PetFollowModel's battle events in Awake and unsubscribes in
 * OnDestroy, reacting only to the player id stored by InitNameAndMark. InitNameAndMark sets the
 * name, scale and placement above the pet.
 */
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.player.dto;

public class PetFollowNameAndMark : MonoBehaviour {
	
	public UILabel petNameLbl;
	public GameObject fightting;
	private string playerId;
	
	void Awake ()
	{
		if(fightting != null)
		{
			fightting.SetActive(false);
		}
		
		PetFollowModel.Instance.OnBattleGameStart += OnBattleGameStart;
		PetFollowModel.Instance.OnBattleGameFinish += OnBattleGameFinish;
	}
	
	void OnBattleGameStart(string _playerId)
	{
		if(playerId == _playerId && fightting != null)
		{
			fightting.SetActive(true);
		}
	}
	
	void OnBattleGameFinish(string _playerId)
	{
		if(playerId == _playerId && fightting != null)
		{
			fightting.SetActive(false);
		}
	}
	
	void OnDestroy()
	{
		PetFollowModel.Instance.OnBattleGameStart -= OnBattleGameStart;
		PetFollowModel.Instance.OnBattleGameFinish -= OnBattleGameFinish;
	}
	
	/// <summary>
	/// Copies the world camera's rotation every frame so the label always faces the camera.
	/// </summary>
	void Update () {
	    transform.rotation = LayerManager.Instance.getWorldCamera().transform.rotation;
	}
	
	public void InitNameAndMark(int petId, string _playerId)
	{
		playerId = _playerId;
		Pet p = DataCache.getDtoByCls<Pet>(petId);
		if(p != null && petNameLbl != null)
		{
			petNameLbl.text = p.name;
		}
		
		// A z scale of 0 flattens the label into a plane.
		gameObject.transform.localScale = new Vector3(0.014f, 0.014f, 0f);
		Transform parent1 = transform.parent;
        transform.parent = FindThePetPositionInTheWorld(transform.parent.gameObject).transform;
        transform.position = PetFollowModel.Instance.FindThePetPositionInTheWorld(transform.parent.gameObject);
        transform.parent = parent1;
        transform.position = PetFollowModel.Instance.FindThePetPositionInTheWorld(transform.parent.gameObject);
        
		// Only the local player's label goes onto the CustomOverlay layer.
		if(playerId == PlayerModel.Instance.GetPlayer().id)
		{
			int _c = LayerMask.NameToLayer("CustomOverlay");
        	NGUITools.SetLayer(gameObject,_c);
		}
		
		SimpleXYPlayerDto dto = WorldManager.Instance.getWorldModel().GetSimpleXYPlayerDto(playerId);
		// Shows the marker at once when the player is already in a game, because a start event
		// sent before this label existed would have been missed.
		if(dto != null && dto.game)
		{
			if(fightting != null)
			{
				NGUITools.SetActive(fightting, true);
			}
			else
			{
				NGUITools.SetActive(fightting, false);
			}
		}
	}
	
	/// <summary>
	/// Returns the target's "Mount_HUD" child when it exists, otherwise this label's current
	/// parent.
	/// </summary>
	public GameObject FindThePetPositionInTheWorld(GameObject Obj)
	{
		Transform trans = Obj.transform;
		if(trans == null)
		{
			return transform.parent.gameObject;
		}
		Transform PetHud = Utility.GetChildTransform(trans, "Mount_HUD");
		if(PetHud == null)
		{
			return transform.parent.gameObject;
		}
        return PetHud.gameObject;
	}

}
