/*
 * Shows the other players in the current scene as a paged, swipeable list inside a panel that
 * slides between x = -108 and x = 108. Awake builds a fixed pool of cells once. Each refresh
 * fetches the world model's player list, reorders it with PlayerInEscortFirst, rebuilds the
 * Summary pager and fills the pool for the current page through setPage. OnShowWin subscribes to
 * player-list and scene-change events on its first call, and OnDestroy removes them only if that
 * happened. isLock stops a new slide from starting until Update finishes the current one.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.scene.dto;

public class ScenesPlayerController : MonoBehaviour {

	public GameObject showBtn;
	public UIGrid playerGroup;
	public UILabel pageLbl;
	public UIDraggablePanel draggablePanel;

	private GameObject _playerPrefab;

	/// <summary>
	/// Pool of cells reused for every page; setPage fills them in order and hides the ones left
	/// over.
	/// </summary>
	private List<ScenesPlayerCell> _playerCells;
	private Summary _summary;
	private int _currPage;
	private List<SimpleXYPlayerDto> _playerDtos;

	private bool isLock;
	private bool isHide;
	private bool isShow;
	/// <summary>
	/// True until the first OnShowWin has subscribed to world events; OnDestroy reads it to decide
	/// whether there is anything to unsubscribe.
	/// </summary>
	private bool isInit;

	/// <summary>
	/// Players per page. The 25 cells built in Awake exceed it, so if a page range covers 20
	/// players the last five cells stay hidden.
	/// </summary>
	private int PAGE_COUNT = 20;

	void Awake () {
		_playerPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/ScenesNpc/ScenesPlayerCell") as GameObject;
		isLock = false;
		isHide = false;
		isShow = false;
		isInit = true;
		_currPage = 1;
		_playerCells = new List<ScenesPlayerCell>();
		// Builds 25 cells up front; if the prefab failed to load, each call only logs and adds no
		// cell.
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
		AddPlayer();
	}

	void Update () {
		// Moves 36 units per frame. From 108 the panel passes 72, 36, 0, -36 and -72 and reaches
		// -108; the next frame snaps it to -108, unlocks, and shows showBtn so the panel can be
		// reopened.
		if (isHide) {
			if (gameObject.transform.localPosition.x > -108) {
				gameObject.transform.localPosition = new Vector3 (gameObject.transform.localPosition.x - 36, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
			} else {
				gameObject.transform.localPosition = new Vector3 (-108, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
				isHide = false;
				isLock = false;
				showBtn.SetActive (true);
			}
		} else if (isShow) {
			if (gameObject.transform.localPosition.x < 108) {
				gameObject.transform.localPosition = new Vector3 (gameObject.transform.localPosition.x + 36, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
			} else {
				gameObject.transform.localPosition = new Vector3 (108, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
				isShow = false;
				isLock = false;
			}
		}
	}

	void OnDestroy () {
		if (!isInit) {
			WorldManager.Instance.getWorldModel ().OnPlayerListUpdate -= OnPlayerSelectionChange;
			WorldManager.Instance.OnSceneChanged -= OnSceneChanged;
		}
	}

	public void OnSceneChanged(SceneDto dto) {
		OnPlayerSelectionChange();
	}

	public void OnPlayerSelectionChange() {
		_playerDtos = WorldManager.Instance.getWorldModel().GetPlayers();

		// A null list from the world model becomes empty, so the count and paging below still
		// work.
		if(_playerDtos == null) {
			_playerDtos = new List<SimpleXYPlayerDto>();
		}
		_playerDtos = PlayerInEscortFirst(_playerDtos);
		// Counts the list after reordering: 45 listed players give ceil(45 / 20) = 3 pages, and
		// none give 0 pages.
		int pageCount = (int)System.Math.Ceiling((double)_playerDtos.Count / (double)PAGE_COUNT);
		_summary = Summary.create(_playerDtos.Count, pageCount, 1, PAGE_COUNT);
		_summary.setCurrentPage(1);
		
		// With no players the total is 0, so the label uses 1 as the total instead.
		if(_summary.getTotalPage() == 0) {
			pageLbl.text = _summary.getCurrentPage() + "/1";
		} else {
			pageLbl.text = _summary.getCurrentPage() + "/" + _summary.getTotalPage();
		}

		// Keeps the user's page across refreshes unless the list shrank below it; with 0 pages
		// this resets to 1, and setPage then hides every cell.
		if(_currPage < 1 || _currPage > _summary.getTotalPage()) {
			_currPage = 1;
		}

		setPage(_currPage);
	}

	private void AddPlayer() {
		GameObject cell = _playerPrefab;
		if(cell == null) {
			GameDebuger.Log ("prefab == null");
			return;
		}

		GameObject cellObject = NGUITools.AddChild(playerGroup.gameObject, cell);
		ScenesPlayerCell playerCell = cellObject.GetComponent<ScenesPlayerCell>();

		// Horizontal swipes of at least 20 units on any cell turn the page through OnSwipe.
		SwipeEventHandler component = playerCell.gameObject.AddComponent<SwipeEventHandler>();
		component._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
		component._methodName = string.Empty;
		component._minDistance = 20f;
		component._target = null;
		component.onSwipe = OnSwipe;
		_playerCells.Add(playerCell);
		// Stays hidden until setPage gives it data.
		playerCell.Hide();
		playerGroup.Reposition();
	}

	private void OnSwipe(SwipeEventHandler.SwipeDirection direction) {
		switch(direction) {
			case SwipeEventHandler.SwipeDirection.Left:
				OnNextBtn();
				break;
			case SwipeEventHandler.SwipeDirection.Right:
				OnPreBtn();
				break;
		}
	}

	/// <summary>
	/// Returns a new list that never contains the local player. When the scene type is 8, players
	/// with escortId above 0 come first, sorted by ascending escortId, and players with escortId
	/// below 1 follow in their original order. In any other scene type, players with escortId above
	/// 0 are left out.
	/// </summary>
	private List<SimpleXYPlayerDto> PlayerInEscortFirst(List<SimpleXYPlayerDto> list){
		List<SimpleXYPlayerDto> playerList = new List<SimpleXYPlayerDto>();
		if(WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.sceneType == 8){
			for(int i = 0,j = list.Count; i < j; i++ ){
				if(list[i].escortId > 0 && list[i].id != PlayerModel.Instance.GetPlayerId()){
					playerList.Add(list[i]);
				}
			}
			if(playerList.Count > 0)
				playerList.Sort(EscortListSort);

		}
		for(int i = 0,j = list.Count; i < j; i++ ){
			if(list[i].escortId < 1 && list[i].id != PlayerModel.Instance.GetPlayerId()){
				playerList.Add(list[i]);
			}
		}

		return playerList;
	}

	/// <summary>
	/// Passed to every cell as its click callback, so clicking one cell deselects all the others in
	/// the pool.
	/// </summary>
	private void setPlayerSelect(ScenesPlayerCell clickCell) {
		foreach(ScenesPlayerCell cell in _playerCells) {
			cell.setSelect(clickCell == cell);
		}
	}

	private int EscortListSort(SimpleXYPlayerDto lhs, SimpleXYPlayerDto rhs){
		return lhs.escortId.CompareTo(rhs.escortId);
	}

	private void OnHideWin() {
		// Ignored while a slide is running; Update clears isLock when the slide ends.
		if (!isLock) {
			isLock = true;
			isHide = true;
			isShow = false;
		}
	}

	private void OnShowWin() {
		if (!isLock) {
			isLock = true;
			isShow = true;
			isHide = false;
			showBtn.SetActive (false);
			if (isInit) {
				WorldManager.Instance.getWorldModel ().OnPlayerListUpdate += OnPlayerSelectionChange;
				WorldManager.Instance.OnSceneChanged += OnSceneChanged;
				isInit = false;
			}
			// Refreshes the list every time the panel opens, not only when an event arrives.
			OnPlayerSelectionChange ();
		}
	}

	private void setPage(int page) {
		// Pages outside 1..total are ignored, so swiping past either end does nothing; with 0
		// pages all cells are hidden instead.
		if(page >= 1 && page <= _summary.getTotalPage()) {
			_currPage = page;
			_summary.setCurrentPage(page);
			pageLbl.text = _summary.getCurrentPage() + "/" + _summary.getTotalPage();
			
			Range range = _summary.getRange();
			int ix = (int)range.start;
			int ex = (int)range.end;
			int cellIx = 0;
			// range.end is used as an inclusive index into _playerDtos, and indexes beyond the
			// pool size fill no cell.
			for(int i = ix; i <=  ex; i ++) {
				if(cellIx < _playerCells.Count) {
					_playerCells[cellIx].setData(_playerDtos[i], setPlayerSelect);
					cellIx ++;
				}
			}
			for(;cellIx < _playerCells.Count;cellIx++){
				_playerCells[cellIx].Hide();
			}
			// Scrolls the list back to its start and lays the cells out again after the visible
			// set has changed.
			draggablePanel.SetDragAmount(0,0,false);
			playerGroup.Reposition();

		} else if(_summary.getTotalPage() == 0) {
			for(int i = 0; i < _playerCells.Count; i ++) {
				_playerCells[i].Hide();
			}
		}
	}

	private void OnPreBtn() {
		setPage(_summary.getCurrentPage() - 1);
	}

	private void OnNextBtn() {
		setPage(_summary.getCurrentPage() + 1);
	}
}
