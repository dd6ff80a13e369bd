/*
 * Holds the local player's riding state as a singleton: the ridden pet id (0 meaning not riding),
 * the set of pets ever ridden, and a lazily built, sorted mount list. Ride-on and ride-off go to
 * the server as requests. Their success handlers update the id, switch the hero view, fire
 * onSuccessRequest and then the buff callback, while failures only show the error tip. It also
 * applies riding state from player DTOs at load and from other players' ride broadcasts, swapping
 * follow pets to match.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;
using cn.gecko.broadcast;

public class PetRidingModel {

	private static readonly PetRidingModel instance = new PetRidingModel ();
	public delegate void CallbackDelegateVoid ();
	public CallbackDelegateVoid onSuccessRequest;//  成功骑乘或者下坐骑后 回调函数
	public CallbackDelegateVoid onRidingBuff; // 骑乘妖灵成功后 回调函数
	public CallbackDelegateVoid onRideOffBuff;// 下坐骑成功后 回调函数
	
	/// <summary>
	/// Zero means not riding, and isRiding and the ride-off request both rely on that.
	/// </summary>
	public int CurRidingPetID = 0;// 当前骑乘的ID
	
	/// <summary>
	/// Holds the requested id until the server confirms; only RidingThePet_Success copies it into
	/// CurRidingPetID.
	/// </summary>
	private int tempRidingPetID = 0;// 临时骑乘的ID
	private HashSet<int> riddenPetIDSet;// 骑乘过的ID
	private List<PetMount> petMountList;// 所有坐骑按等级排序
	
	// 当前骑乘坐骑后各种属性信息
	public string CurRidingPetBuffTips = string.Empty;
	
	// 单例模式
	private PetRidingModel() {
		riddenPetIDSet = new HashSet<int> ();
	}
	public static PetRidingModel Instance {
		get {
			return instance;
		}
	}
	
	public bool isRiding {    
		get { // 是否骑乘中
			if (CurRidingPetID != 0)
				return true;
			else
				return false;
		}
	}
	
	#region Api
	// 提供给PetModel初始化骑乘过的坐骑数据
	public void InitPetRidingModel (List <int> mountList, int ridingPetId) {
		// A null list keeps the existing set, while a non-null list replaces it wholesale.
		if (null != mountList)
			riddenPetIDSet = new HashSet<int>(mountList);
		CurRidingPetID = ridingPetId;
	}
	
	// 返回所有坐骑信息,从小到大排序
	public List <PetMount> GetPetMountList () {
		if (null == petMountList)
			InitPetMountList ();
		return petMountList;
	}
	
	// 返回指定索引的坐骑ID
	public int GetPetMountId (int index) {
		// Reads petMountList directly, so GetPetMountList must have built it first, and callers
		// must pass an index below its count.
		if (petMountList.Count > 0) {
			return petMountList [index].id;
		}
		return 0;
	}
	
	// 返回当前妖灵在坐骑列表中的位置
	public int GetCurPetRidingIndex () {
		// Returns 0 both when the ridden pet sits first and when it is not in the list, for
		// example when not riding.
		for (int i = 0; i < petMountList.Count; i++) {
			PetMount petMount = petMountList [i];
			if (CurRidingPetID == petMount.id) {
				return i;
			}
		}
		return 0;
	}
	
	// 返回最后一个拥有坐骑在列表中的位置
	public int GetLastOwnedMountIndex () {
		IllustrationModel ilModel = IllustrationManager.Instance.GetIllustrationModel ();
		
		int i;
		// Scans from the end of the level-sorted list, so it finds the highest-sorted mount the
		// illustration model reports as owned, or 0 if none is owned.
		for (i = petMountList.Count - 1; i >= 0; i --) {
			if (ilModel.hasPet (petMountList[i].id)) {
				return i;
			}
		}
		return 0;
	}
	
	// 指定骑乘坐骑所有属性描述
	public string GetMountPropertyTips (int petMountID) {
		PetMount petMount = DataCache.getDtoByCls<PetMount> (petMountID);
		if (null == petMount)
			return string.Empty;
	
		StringBuilder sbTips = new StringBuilder ();
		// Each line uses [RRGGBB]text[-] colour tags, with names in white and bonuses in green.
		sbTips.AppendFormat("[FFFFFF]{0}[-]", I18nMessagesManager.gettext("所有妖灵\n")); // 在tips前加提示		
		
		for (int i = 0; i < petMount.mainPropertyId.Count; i ++) {
			XYProperty xyPro = DataCache.getDtoByCls<XYProperty>(petMount.mainPropertyId[i]);
			if (null != xyPro) {
				sbTips.AppendFormat("[FFFFFF]{0}[-]", xyPro.name);
				// mainPropertyValue, factor1 and factor2 are read at the same index as
				// mainPropertyId, so they must stay parallel lists.
				int value =	PetPropertyUtils.MountOrDressProperty (petMount.mainPropertyValue[i], petMount.factor1[i], petMount.factor2[i]);
				sbTips.AppendFormat("[31FF21]+{0}[-]\n", value);
			}
		}
		return sbTips.ToString ();
	}
	#endregion
	// 按照妖灵等级排序初始化
	private void InitPetMountList () {
		// Assigned before the null check, so a missing table leaves an empty list and
		// GetPetMountList does not retry.
		petMountList = new List <PetMount> ();
		Dictionary<int, PetMount> petMountsDic = DataCache.getDicByCls <PetMount> ();
		if(petMountsDic == null)
       	{
        	Debug.LogError("petMountDic == null");
            return;
        }
		foreach (var item in petMountsDic) {//遍历整个字典
			// Only mounts that also have a Pet entry are kept, because the sort reads Pet.level
			// for both operands.
			Pet pet = DataCache.getDtoByCls <Pet> (item.Key);
			if (null != pet) {
				petMountList.Add (item.Value);
			}
		}
		petMountList.Sort (SortByRidePrice);
	}
	
	// 以坐骑开启等级排序
	private static int SortByRidePrice (PetMount a, PetMount b) {
		int level1 = DataCache.getDtoByCls<Pet>(a.id).level;
		int level2 = DataCache.getDtoByCls<Pet>(b.id).level;
		if (level1 > level2) {
			return 1;	
		} else if (level1 < level2) {
			return -1;	
		}
		if (a.ridePrice > b.ridePrice) {
			return 1;	
		} else if (a.ridePrice < b.ridePrice) {
			return -1;	
		}
		return 0;
	}
	
	
	// 游戏一开始加载时所有玩家是否骑乘状态
	public void InitAllPetRideWhenGameStart (SimpleXYPlayerDto _dto, PlayerView player) {
		// Only the local player's DTO seeds this model; for other players the DTO just drives
		// their view.
		if (_dto.id == PlayerModel.Instance.GetPlayerId()) {
			InitPetRidingModel (_dto.mountDto.riddenPetIds, _dto.mountDto.ridingPetId);
		}
		if (_dto.mountDto.ridingPetId != 0) {
			player.SwitchToRidingState (_dto.mountDto.ridingPetId);
			if (_dto.id == PlayerModel.Instance.GetPlayerId()) {
				AddRideBuff();
			} else {
				// Another player who is riding has their follow pet removed.
				PetFollowModel.Instance.RemoveFollowPet (_dto.id);
			}
		}
	}
	
	// 指定妖灵是否骑乘中
	public bool isPetRiding (int petID) {
		return (CurRidingPetID == petID) ? true : false;
	}
	
	// 指定妖灵是否骑乘过
	public bool isOwnedMount (int petID) {
		if (riddenPetIDSet.Contains (petID)) {
			return true;
		}
		return false;
	}
	
	// 当前骑乘的妖灵信息
	public Pet GetCurPetInfo () {
		return DataCache.getDtoByCls <Pet> (CurRidingPetID);
	}
	
	// 当前骑乘坐骑的主副属性各种信息
	public PetMount GetCurPetMountInfo () {
		return DataCache.getDtoByCls <PetMount> (CurRidingPetID);
	}
	
	// 提交请求服务器数据
	public void SetRidingPetDataToService (int petID) {
		if (CurRidingPetID == petID) {
			return;
		}
		tempRidingPetID = petID;
		string text = I18nMessagesManager.gettext("骑乘妖灵");
		// The model's id only changes in the success callback, so a failed request leaves the
		// current state untouched.
		ServiceRequestAction.requestServer(MountService.rideOn(petID), text, RidingThePet_Success, RidingThePet_Fail, null);
	}
	
	public void SetRideOffPetDateToService () {
		// When not riding, no request is sent.
		if (isRiding) {
			string text = I18nMessagesManager.gettext("下坐骑");
			ServiceRequestAction.requestServer(MountService.rideOff(), text, RideOffThePet_Success, RideOffThePet_Fail, null);
		}
	}
	
	private void RidingThePet_Success(GeneralResponse generalResponse) {
		PlayerView playerView = WorldManager.Instance.GetHeroView().GetComponent<PlayerView> ();
		if (null == playerView) {
			Debug.LogError ("playerView is null");
			return;
		}
		// The id is committed before the view switch, the set insert and the callbacks, so all of
		// them see the new pet.
		CurRidingPetID = tempRidingPetID;
		playerView.SwitchToRidingState (CurRidingPetID);

		riddenPetIDSet.Add (CurRidingPetID);

		if (null != onSuccessRequest) {
			onSuccessRequest ();
		}
		Pet riddenPetInfo = DataCache.getDtoByCls<Pet> (CurRidingPetID);
		// rideSpeed is stored times 100; for example 1500 becomes 15 and shows as 15%.
		float rideSpeed = (float)riddenPetInfo.rideSpeed / 100;
		TipManager.AddGreenTip (I18nMessagesManager.gettext("获得骑乘效果，移动速度增加") + rideSpeed +"%");
			
		AddRideBuff ();
	}


	private void RidingThePet_Fail (ErrorResponse e) {
		TipManager.AddRedTip (e.message);
	}
	
	private void RideOffThePet_Success (GeneralResponse generalResponse) {		
		PlayerView playerView = WorldManager.Instance.GetHeroView().GetComponent<PlayerView>();
		if (null == playerView) {
			Debug.LogError ("playerView is null");
			return;
		}
		playerView.SwitchToPlayerState ();
		// Cleared only after the view has switched back, so onSuccessRequest listeners see the
		// not-riding state.
		CurRidingPetID = 0;
		
		if (null != onSuccessRequest) {
			onSuccessRequest ();
		}
		RemoveRideBuff ();
	}
	
	// 显示骑乘属性效果
	private void AddRideBuff() {
		// Listeners of onRidingBuff read CurRidingPetBuffTips, so it is filled before they are
		// called.
		CurRidingPetBuffTips = GetMountPropertyTips (CurRidingPetID);
		if (null != onRidingBuff) {
			onRidingBuff ();
		}
	}
	
	// 移除骑乘属性效果
	private void RemoveRideBuff() {
		CurRidingPetBuffTips = string.Empty;
		if (null != onRideOffBuff) {
			onRideOffBuff ();
		}
	}
	
	private void RideOffThePet_Fail (ErrorResponse e) {
		TipManager.AddRedTip (e.message);
	}
	
	#region 组队状态和打开界面时，显示或隐藏坐骑
	/// <summary>
	/// Both methods act only while riding and only on the hero's PlayerView.
	/// </summary>
	public void ShowRidingPet () {
		if (!isRiding) {
			return;
		}
		PlayerView playerView = WorldManager.Instance.GetHeroView().GetComponent<PlayerView>();
		if (null == playerView) {
			Debug.LogError ("playerView is null");
			return ;
		}
		playerView.ShowRidingPet ();
	}
	
	public void HideRidingPet () {
		if (!isRiding) {
			return;
		}
		PlayerView playerView = WorldManager.Instance.GetHeroView().GetComponent<PlayerView>();
		if (null == playerView) {
			Debug.LogError ("playerView is null");
			return ;
		}
		playerView.HideRidingPet ();
	}
	#endregion
	
	// other player ride PetRide
	// ride = 1, -> ride , ride = 2 -> rideOff.
	public void SetPlayerRidingPet (string _playerId, int _petRideId, int _rideState) {
		// The local player's own changes arrive through the request callbacks instead, so they are
		// ignored here.
		if (_playerId == PlayerModel.Instance.GetPlayerId()) {
			return ;
		}
		SimpleXYPlayerDto worldModelPlayerModel = global::WorldManager.Instance.getWorldModel().GetSimpleXYPlayerDto(_playerId);
		if (null != worldModelPlayerModel) {
			// The stored DTO is updated even when the player's object is not in the scene, so a
			// later spawn can read the new state.
			worldModelPlayerModel.mountDto.ridingPetId = _petRideId;
			GameObject worldModelPlayer = global::WorldManager.Instance.GetWorldView().GetPlayerObject(_playerId);
			if (null != worldModelPlayer) {
				// State 1 rides and drops the follow pet, state 2 dismounts and restores the
				// follow pet from followPetId, and other values only store the id.
				if (_rideState == 1) {
					worldModelPlayer.GetComponent<PlayerView>().SwitchToRidingState(_petRideId);
					PetFollowModel.Instance.RemoveFollowPet(_playerId);
				} else if (_rideState == 2) {
					worldModelPlayer.GetComponent<PlayerView>().SwitchToPlayerState();
					PetFollowModel.Instance.InitFollowPet (_playerId, worldModelPlayerModel.followPetId);
				}			
			}
		}
	}
	
	
}
