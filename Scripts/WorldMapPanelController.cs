/*
 * Shows a map inside mapView: either the world map, built locally, or one area map fetched from
 * the server by id. Area replies arrive in OnWorldMap, which swaps in the area's prefab, binds
 * each scene button to its scene data, places the player marker, and fills the transmit panel and
 * the neighbour-area buttons. showWorldMap does the same swap using the world prefab. Both first
 * park selfSprite outside the map and call clearCurrMap, because the marker may be a child of the
 * map being destroyed. Init subscribes to the vertical scroll bar and Distory removes that
 * handler.
 */
using UnityEngine;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.services;

public class WorldMapPanelController : MonoBehaviour {
	public UIGrid mapView;
	public GameObject transmitPanel;
	public UILabel transmitTip;
	public UILabel transmitCd;

	public UILabel mapChangeLbl;
	public UISprite mapChangeSprite;
	public UISprite worldSprite;
	public UISprite areaSprite;

	public UIScrollBar mapVScrollBar;
	public UIScrollBar mapHScrollBar;
	
	public UIButton LBtn;
	public UIButton RBtn;
	public UIButton topBtn;
	public UIButton bottomBtn;

	public GameObject leftGroup;
	public UISprite selfSprite;

	private MapAndScenesWinController _mapAndScenesWinController;
	private AreaMapDto _dto;
	//当前是不是在区域地图
	private bool _isInAreaMap = false;
	private SceneButtonCell[] _sceneViews;
	private GameObject _currMap;

	public void Init(MapAndScenesWinController mapAndScenesWinController) {
		this._mapAndScenesWinController = mapAndScenesWinController;
		mapVScrollBar.onChange += OnScrollBarChange;
	}

	/// <summary>
	/// The id, 0 by default, is sent to the server unchanged; _isInAreaMap is set before the reply,
	/// so scroll changes in the meantime already count as area mode.
	/// </summary>
	public void OpenAreaMap(int id = 0) {
		_isInAreaMap = true;
		UpdateAreaMap(id);
	}

	public void OpenWorldMap() {
		_isInAreaMap = false;
		showWorldMap();
	}

	private void UpdateAreaMap(int id) {
		// The reply is handled asynchronously by OnWorldMap, and a localized description of the
		// request is passed along with it.
		ServiceRequestAction.requestServer(SceneService.areaMap(id), I18nMessagesManager.gettext("请求地图信息"), OnWorldMap);
	}

	private void OnWorldMap(cn.gecko.broadcast.GeneralResponse response) {
		this.mapChangeLbl.text = I18nMessagesManager.gettext("世界地图");
		// The switch button now offers the world map, the reverse of what showWorldMap sets.
		this.mapChangeSprite.spriteName = "A_8";
		NGUITools.SetActiveSelf(worldSprite.gameObject, true);
		NGUITools.SetActiveSelf(areaSprite.gameObject, false);
		this._isInAreaMap = true;

		// Moves the marker under leftGroup and far off-screen before clearCurrMap, so destroying
		// the old map does not destroy the marker with it; AddSelfToAreaMap parents it back later.
		selfSprite.gameObject.transform.parent = leftGroup.transform;
		selfSprite.transform.localPosition = new Vector3(10000, 10000, -8);

		clearCurrMap();

		this._dto = response as AreaMapDto;

		if(mapView == null || mapView.gameObject == null) {
			return;
		}

		// Each area has its own prefab, named by appending areaMapId.
		GameObject prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/WorldMap/Map/MapGroupPrefab_" + _dto.areaMapId) as GameObject;
		if(prefab == null) {
			GameDebuger.Log ("prefab == null");
			return;
		}

		_currMap = NGUITools.AddChild(mapView.gameObject, prefab);
		mapView.Reposition();

		_sceneViews = _currMap.GetComponentsInChildren<SceneButtonCell>();
		
		foreach(SceneButtonCell cell in _sceneViews) {
			// List.Find yields null when the reply has no entry for this button's SceneId, and
			// that null is passed on to SetData.
			AreaMapSceneDto sceneDto = _dto.scenes.Find(delegate(AreaMapSceneDto scene){
				return scene.sceneId == cell.SceneId;
			});
			
			cell.SetData(sceneDto, _dto.sceneId == cell.SceneId, _dto.showTransmit,_dto);

			// Scrolls to the current scene's button. When the guide flag is set it scrolls to the
			// top instead and clears the flag, so this happens once. AddSelfToAreaMap can move the
			// scroll again afterwards.
			if(_dto.sceneId == cell.SceneId) {
				if (!GuideUseSceneChangeProp.HasGuide) {
					setMapScrollBar (cell.transform.localPosition.x, cell.transform.localPosition.y);
				} else {
					mapVScrollBar.scrollValue = 0;
					GuideUseSceneChangeProp.HasGuide = false;
				}
			}
		}

		AddSelfToAreaMap();

		handleTransmitCd();

		// A neighbour button appears only when the neighbour id is non-zero and its data was sent;
		// its label shows the neighbour's name.
		if(_dto.areaMap != null && _dto.areaMap.leftAreaMapId != 0 && _dto.areaMap.leftAreaMap != null) {
			NGUITools.SetActiveSelf(LBtn.gameObject, true);
			LBtn.GetComponentInChildren<UILabel>().text = _dto.areaMap.leftAreaMap.name;
		} else {
			NGUITools.SetActiveSelf(LBtn.gameObject, false);
		}

		if(_dto.areaMap != null && _dto.areaMap.rightAreaMapId != 0 && _dto.areaMap.rightAreaMap != null) {
			NGUITools.SetActiveSelf(RBtn.gameObject, true);
			RBtn.GetComponentInChildren<UILabel>().text = _dto.areaMap.rightAreaMap.name;
		} else {
			NGUITools.SetActiveSelf(RBtn.gameObject, false);
		}
	}

	void OnLBtn() {
		// Requests the neighbour id stored on the current area; nothing happens unless there is a
		// current area with a non-zero id.
		if(_dto.areaMap != null && _dto.areaMap.id != 0) {
			UpdateAreaMap(_dto.areaMap.leftAreaMapId);
		}
	}

	void OnRBtn() {
		if(_dto.areaMap != null && _dto.areaMap.id != 0) {
			UpdateAreaMap(_dto.areaMap.rightAreaMapId);
		}
	}

	public void StopFlicker() {
		if (_sceneViews != null) {
			foreach (SceneButtonCell cell in _sceneViews) {
				cell.Stop();
			}
		}
	}

	private void handleTransmitCd(){
		// Until an area reply has arrived, for example when the world map opens first, the panel
		// is hidden.
		if(_dto == null){
			transmitPanel.SetActive(false);
			return;
		}
		
		//显示传送
		if(!_dto.showTransmit){
			this.transmitTip.text = I18nMessagesManager.gettext("当前尚未学会遁地术");
			this.transmitCd.text = string.Empty;
			transmitPanel.SetActive(false);
		}else{
			transmitPanel.SetActive(true);
			int num = PlayerModel.Instance.GetVip().vip.freeTransmitTimes;
			
			// A negative VIP free count means unlimited free transmits.
			if(num<0){
				this.transmitCd.text = I18nMessagesManager.gettext("免费");
				this.transmitTip.text = I18nMessagesManager.gettext("今天免费次数： 无限");
				
			}else{
				int times = 0;
				
				// Remaining free uses, clamped at 0. With 3 free and 1 used the tip shows 2/3.
				// With 3 free and 5 used it shows 0/3 in red, and a static config value replaces
				// the free label.
				times = num - _dto.transimitTimes;
				
				if (times <= 0) {
					times = 0;
					this.transmitTip.text = AppUtils.toText(I18nMessagesManager.gettext("[FF0000]今天免费次数： {}/{}[-]"), 
						new object[]{times.ToString(), PlayerModel.Instance.GetVip().vip.freeTransmitTimes.ToString()});
				}else {
					this.transmitTip.text = AppUtils.toText(I18nMessagesManager.gettext("今天免费次数： {}/{}"), new object[]{
						times.ToString(),PlayerModel.Instance.GetVip().vip.freeTransmitTimes.ToString()});
				}
				
				if(times <= 0) {
					this.transmitCd.text = string.Empty + AppUtils.GetStaticConfigValue(1434);
				}else {
					this.transmitCd.text = I18nMessagesManager.gettext("免费");						
				}
			}
		}
	}

	void OnMapChange() {
		if(!_isInAreaMap) {
			UpdateAreaMap(0);
		} else {
			OpenWorldMap();
		}
	}

	/// <summary>
	/// Stops the scene button effects before destroying the map, drops the stale button array and
	/// resets vertical scroll; does nothing when no map is shown.
	/// </summary>
	private void clearCurrMap() {
		if(_currMap != null) {
			StopFlicker();
			_sceneViews = null;
			NGUITools.Destroy(_currMap);
			_currMap = null;

			this.mapVScrollBar.scrollValue = 0;
		}
	}

	private void showWorldMap() {
		NGUITools.SetActiveSelf (topBtn.gameObject, false);
		NGUITools.SetActiveSelf (bottomBtn.gameObject, false);

		NGUITools.SetActiveSelf (LBtn.gameObject, false);
		NGUITools.SetActiveSelf (RBtn.gameObject, false);

		this.mapChangeLbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("区域地图"), "FFFFFF");
		this.mapChangeSprite.spriteName = "A_9";
		NGUITools.SetActiveSelf(worldSprite.gameObject, false);
		NGUITools.SetActiveSelf(areaSprite.gameObject, true);

		selfSprite.gameObject.transform.parent = leftGroup.transform;
		selfSprite.transform.localPosition = new Vector3(10000, 10000, -8);

		clearCurrMap();
		
		// Uses whatever area reply is still held in _dto.
		handleTransmitCd();

		if(mapView == null || mapView.gameObject == null) {
			return;
		}

		GameObject prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/WorldMap/Map/WorldMapPrefab") as GameObject;
		if(prefab == null) {
			GameDebuger.Log ("prefab == null");
			return;
		}

		_currMap = NGUITools.AddChild(mapView.gameObject, prefab);
		mapView.Reposition();

		WorldButtonCell[] views = _currMap.GetComponentsInChildren<WorldButtonCell>();

		foreach(WorldButtonCell cell in views) {
			// Highlights the area that contains the current scene; clicking any area calls
			// OnClickWorldMap with that area's id.
			cell.SetData(WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.provinceMap.areaMapId == cell.AreaId, OnClickWorldMap);
		}
	}

	private void OnClickWorldMap(int id) {
		// Tells the owning window to switch to area mode, then loads the clicked area.
		_mapAndScenesWinController.OpenAreaMap();
		UpdateAreaMap(id);
	}

	private void AddSelfToAreaMap() {
		selfSprite.gameObject.transform.parent = _currMap.transform;

		if(WorldManager.Instance.getWorldModel().GetMapInfo().id == _dto.areaMapId) {
			// Converts the hero's world x and z linearly into map coordinates: with x = 100, xa =
			// 0.5 and xb = -20, the marker sits at 30.
			float x = WorldManager.Instance.GetHeroView().transform.localPosition.x * _dto.areaMap.xa + _dto.areaMap.xb;
			float y = WorldManager.Instance.GetHeroView().transform.localPosition.z * _dto.areaMap.ya + _dto.areaMap.yb;

			selfSprite.transform.localPosition = new Vector3(x, y, -8);
			if (!GuideUseSceneChangeProp.HasGuide)
				setMapScrollBar (x, y);
		} else {
			// When the player is in another area, the marker gets a fixed position on the map.
			selfSprite.transform.localPosition = new Vector3(20, -20, 8);
		}
	}

	private void setMapScrollBar(float x, float y) {
		// Looks up the map sprite by name across the whole scene, and its scale is taken as the
		// map size.
		GameObject sprite = GameObject.Find("MapSprite");
		
		// Scroll position is the marker's distance divided by the map size, snapped to the ends
		// when near them: x = -300 on a sprite 1000 wide gives 0.3, while 0.95 would become 1 and
		// 0.05 would become 0.
		float horV = Mathf.Abs(x / sprite.transform.localScale.x);
		
		if(horV < 0.1f) {
			mapHScrollBar.scrollValue = 0;
		} else if(horV > 0.9f) {
			mapHScrollBar.scrollValue = 1;
		} else {
			mapHScrollBar.scrollValue = horV;
		}

		horV = Mathf.Abs(y / sprite.transform.localScale.y);
		if(horV < 0.1f) {
			mapVScrollBar.scrollValue = 0;
		} else if(horV > 0.9f) {
			mapVScrollBar.scrollValue = 1;
		} else {
			mapVScrollBar.scrollValue = horV;
		}
	}

	public void Distory() {
		mapVScrollBar.onChange -= OnScrollBarChange;
	}

	void OnScrollBarChange (UIScrollBar sb){
		if(_isInAreaMap) {
			// In area mode the top button shows once scrolled past 5 percent, and the bottom
			// button shows until 95 percent.
			NGUITools.SetActive (topBtn.gameObject, mapVScrollBar.scrollValue > 0.05);
			NGUITools.SetActive (bottomBtn.gameObject, mapVScrollBar.scrollValue<0.95);
		}
	}

	void OnTopBtn() {
		this.mapVScrollBar.scrollValue = 0;
		// Calls the handler directly so the buttons update even without a change event; the
		// handler ignores its argument, so null is passed.
		OnScrollBarChange (null);
	}

	void OnBottomBtn() {
		this.mapVScrollBar.scrollValue = 1;
		OnScrollBarChange (null);
	}
}
