/*
 * Holds the tower module's shared hooks in one static instance. Entering the tower first checks
 * permission and escort status. SetTowerService then requests tower data through TowerUIInfoModel,
 * and the callback either opens the entry or challenge view or, when _isBeginGame is set, only may
 * trigger the mop-up guide. Views register on the public delegates, and the forwarding methods
 * call them only when someone is subscribed. GetNextManualDto advances a DTO to the next floor and
 * raises its record, and _towerMonsterDic lazily groups monster ids by tollgateId.
 */
using System.Collections.Generic;
using com.obrevel.xy.modules.tower.data;
using com.obrevel.xy.modules.tower.dto;
using com.obrevel.xy.modules.player.data;
using cn.gecko.broadcast;
using com.obrevel.xy.services;

public class TowerModel {

	public delegate void UPDATA_TOWERCOUNT(TowerNotify notify);

	public UPDATA_TOWERCOUNT CallUpdateTowerCount;   //处理通知到挑战界面  

	public delegate void UPDATETOWERLEVEL(int newLevel);
	public UPDATETOWERLEVEL UpdateTowerLevel;

	public delegate void CallBackStopAutoGameInTower(int curLevel);
	public CallBackStopAutoGameInTower callBackStopAuto;

	public delegate void CallBackUpdateTowerState(bool b, int towerId);
	public CallBackUpdateTowerState _callBackUpdateTowerState;

	private static readonly TowerModel instance = new TowerModel();
	public static TowerModel Instance { get { return instance; } }


	public void UpdateCount(TowerNotify notify) {
		// Forwards only while a view is subscribed, such as TowerEntryViewContent between its
		// Start and OnDestroy.
		if (CallUpdateTowerCount != null) {
			CallUpdateTowerCount(notify);
		}
	}

	/// <summary>
	/// 进入塔界面
	/// </summary>
	public void OnClickTowerBtn() {
		if(!FunctionPermissionConst.tower()) {
			return;
		}
		if (MissionGuidePathFinder.Instance.InEscortMark) {
			TipManager.AddRedTip (I18nMessagesManager.gettext("问途期间，不宜分心"));
			return;
		}
		UmengAnalyticsHelper.onEvent (I18nMessagesManager.gettext("主菜单"), I18nMessagesManager.gettext("入口—洞府界面的延维塔入口按钮"));
		SetTowerService();
	}

	private bool _isBeginGame; // 是否是在巡塔下调用这个函数

	public void SetTowerService(bool isBeginGame = false) {
		// Stored so that CallBackGetData, which receives only the DTO, knows which caller started
		// the request.
		_isBeginGame = isBeginGame;
		TowerUIInfoModel.Instance.SendRequestToService(false, CallBackGetData);
	}

	/// <summary>
	/// 获取塔数据的回调
	/// </summary>
	private void CallBackGetData(TowerDto towerDto) {
		if (!_isBeginGame) {
			OpenTowerSuccess(towerDto);
		} else {
			// A null DTO is checked only on this path; the other path passes it straight to
			// OpenTowerSuccess.
			if (towerDto == null) {
				return;
			}
			if (towerDto.towerState == 2) {
				GuideManager.Instance.ActiveGuideOpenMopUpView(true);
			}
		}
	}

	/// <summary>
	/// 开启塔服务成功
	/// </summary>
	private void OpenTowerSuccess(TowerDto towerDto){
		ProxyMainModule.Hide();
		if (towerDto.towerId == 0){  //towerId为0的时候为入口界面 否则为挑战界面
			OpenEntryView(towerDto);
		} else {
			OpenChallengeView(towerDto);
		}
	}

	/// <summary>
	/// 开启塔服务失败 
	/// </summary>
	private void OpenTowerFail(GeneralResponse e){
		GameDebuger.Log("Open the Tower Fail");
	}

	/// <summary>
	/// 打开塔入口界面
	/// </summary>
	/// <param name="towerDto">Tower dto.</param>
	public void OpenEntryView(TowerDto towerDto){
		ProxyTowerModule.OpenEntryView(towerDto);
	}

	/// <summary>
	/// 打开塔挑战界面
	/// </summary>
	/// <param name="towerDto">Tower dto.</param>
	public void OpenChallengeView(TowerDto towerDto){
		ProxyTowerModule.OpenChallengeViewName(towerDto, towerDto.towerId);
	}

	/// <summary>
	/// 获取新的挑战层信息
	/// </summary>
	/// <returns>The manual dto.</returns>
	/// <param name="dto">Current tower dto.</param>
	public TowerDto GetNextManualDto(TowerDto dto) {
		// The record is raised only when the finished floor is at least the best of its own
		// difficulty and exists in the tower data. Hard mode checks historyTop[1], others historyTop[0].
		if (dto.towerId >= dto.historyTop[dto.difficultyType == 2 ? 1 : 0] && DataCache.getDtoByCls<Tower>(dto.towerId) != null) {
			if (dto.difficultyType == 1){
				dto.historyTop[0] = dto.towerId;
			} else if (dto.difficultyType == 2) {
				dto.historyTop[1] = dto.towerId;
			}
		}
		// The DTO is changed in place and returned. For example, in easy mode with historyTop[0] 7
		// and towerId 8, the record becomes 8 and the DTO moves to floor 9, whose Tower entry is
		// null if no data exists for it.
		dto.towerId ++;
		dto.tower = DataCache.getDtoByCls<Tower>(dto.towerId);
		dto.remainTime = ProxyTowerModule.remainTime;
		return dto;
	}

	public int TowerPremiumsWindowId {
		get;
		set;
	}

	private Dictionary<int,List<int>> towerMonsterDic;
	public Dictionary<int,List<int>> _towerMonsterDic {
		get {
			// Built once, on first access, from every Monster entry and then cached. Monsters 3
			// and 4 that share tollgateId 10 give 10 → [3, 4].
			if (towerMonsterDic == null) {
				towerMonsterDic = new Dictionary<int, List<int>>();
				List<Monster> listMonster = DataCache.getArrayByClsWithoutSort<Monster>();
				for (int i = 0; i < listMonster.Count; i++) {
					if(!towerMonsterDic.ContainsKey(listMonster[i].tollgateId)) {
						List<int> tempList = new List<int>();
						tempList.Add(listMonster[i].id);
						towerMonsterDic.Add(listMonster[i].tollgateId, tempList);
					} else {
						towerMonsterDic[listMonster[i].tollgateId].Add(listMonster[i].id);
					}
				}
			}
			return towerMonsterDic;
		}
	}

	/// <summary>
	/// 在巡塔停止下触发升级协议
	/// </summary>
	/// <param name="level_">Level_.</param>
	public void UpdateTowerLevelInAuto(int level_) {
		if (UpdateTowerLevel != null) {
			UpdateTowerLevel(level_);
		}
	}

	/// <summary>
	/// 自动上升中停止 回调方法
	/// </summary>
	/// <param name="curLevel_">Current level</param>
	public void StopAutoGameInTower(int curLevel_) {
		// With no subscriber, the mop-up guide is activated instead.
		if (callBackStopAuto != null) {
			callBackStopAuto(curLevel_);
		} else {
			GuideManager.Instance.ActiveGuideOpenMopUpView(true);
		}
	}

	public void UpdateTowerGoldState(bool b, int towerId) {
		if (_callBackUpdateTowerState != null) {
			_callBackUpdateTowerState(b, towerId);
		}
	}
}
