/*
 * Shows a paged pet picker with eight pets per page. Show spawns the cells, stores the callback
 * and the full list, then calls showPet. showPet may filter the list by the checkbox, builds a
 * Summary for paging and calls setPage, which fills cells from the page range, clears the leftover
 * cells and reapplies the pet-mix highlights. Swipes and the arrow handlers move one page at a
 * time. Choosing a pet or closing reports through the callback at most once, then closes via
 * ProxyChosePet.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;
using UnityEngine;

public class PetChosePanel : MonoBehaviour {
	public UIGrid contentPanel;
	public UILabel pageLabel;
	public SwipeEventHandler bottomSwipeHandler;
	public UILabel tipslbl;
	public GameObject checkGroup;
	public UICheckbox godCheckbox;
	private Action<PetDto, int> _OnPetSelect;
	/// <summary>
	/// This matches the eight addPet calls in Show, so one page fills exactly the available cells.
	/// </summary>
	private int PAGE_COUNT = 8;
	private GameObject mPetCellPrefab;
	private Summary _summary;

	private List<PetTextureCell> _cells;

	private List<PetDto> _originPetList;
	private List<PetDto> _petList;

	/// <summary>
	/// Because this is static, the remembered page is shared by every panel instance and persists
	/// after the panel closes.
	/// </summary>
	private static int CurrPage = 1;

	private bool _showSkillTipMark;

	private bool _isPetMix;
	private PetDto _petMixDto;

	/// <summary>
	/// page 0 means the first page. The page argument is used only when the shown list differs in
	/// size from the cage's pet count.
	/// </summary>
	public void Show (List<PetDto> petDtoList, Action<PetDto, int> selectDelegate, bool isShowCheckGroup, string tips, int page, bool showSkillTipMark = false)
	{

		// The prefab is fetched only while the field is null and is then reused. If it stays null,
		// addPet logs and adds nothing, so _cells stays empty.
		if (mPetCellPrefab == null) {
			mPetCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab ("Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellPrefab")as GameObject;
		}

		checkGroup.SetActive (isShowCheckGroup);
		tipslbl.text = tips;
		_showSkillTipMark = showSkillTipMark;
		bottomSwipeHandler.onSwipe = this.OnSwipe;
		bottomSwipeHandler._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
		bottomSwipeHandler._minDistance = 20;
		
		_cells = new List<PetTextureCell> ();

		addPet ();
		addPet ();
		addPet ();
		addPet ();
		addPet ();
		addPet ();
		addPet ();
		addPet ();
		

		_OnPetSelect = selectDelegate;
		_originPetList = petDtoList;
		showPet (page);
	}
	
	public void SetPetMixSelectTips(PetDto petDto)
	{
		_isPetMix = true;
		_petMixDto = petDto;
		handlePetMixSelectTips();
	}

	/// <summary>
	/// Highlights cells on the current page that pair with the mix pet. A cell matches when its
	/// petId is the other side of a special compose row, whichever slot the mix pet is in, or when
	/// its raceId matches a special race row for the mix pet. The method only sets highlights and
	/// never clears them.
	/// </summary>
	private void handlePetMixSelectTips ()
	{
		if (!_isPetMix || _petMixDto == null)
		{
			return;
		}

		List<PetSpecialPetCompose> list = DataCache.getArrayByCls<PetSpecialPetCompose>();
		foreach (PetSpecialPetCompose petSpecialPetComposeData in list)
		{
			if(_petMixDto.petId == petSpecialPetComposeData.petId1)
			{
				foreach (var cell in _cells)
				{
					if(cell.getData() != null && cell.getData().petId == petSpecialPetComposeData.petId2)
					{
						cell.SetSelect(true);
					}
				}
			}
			else if(_petMixDto.petId == petSpecialPetComposeData.petId2)
			{
				foreach (var cell in _cells)
				{
					if(cell.getData() != null && cell.getData().petId == petSpecialPetComposeData.petId1)
					{
						cell.SetSelect(true);
					}
				}
			}
		}

		List<PetSpecialRaceCompose> specialRaceList = DataCache.getArrayByCls<PetSpecialRaceCompose>();
		foreach (PetSpecialRaceCompose petSpecialRaceComposeData in specialRaceList)
		{
			if(_petMixDto.petId == petSpecialRaceComposeData.petId)
			{
				foreach (var cell in _cells)
				{
					if(cell.getData() != null && cell.getData().raceId == petSpecialRaceComposeData.raceId)
					{
						cell.SetSelect(true);
					}
				}
			}
		}
	}

	private void showPet (int page)
	{
		if (!godCheckbox.isChecked) {
			_petList = _originPetList;
		} else {
			// When the checkbox is checked, pets whose variety is 1 are left out. The original
			// list itself is not modified.
			_petList = new List<PetDto> ();
			foreach (PetDto pet in _originPetList) {
				if (pet.variety != 1) {
					_petList.Add (pet);
				}
			}
		}
		// For example, 17 pets give ceil(17 / 8) = 3 pages, and the label first reads "1/3".
		int pageSize = (int)Math.Ceiling ((double)_petList.Count / (double)PAGE_COUNT);
		_summary = Summary.create (_petList.Count, pageSize, 1, PAGE_COUNT);
		_summary.setCurrentPage (1);
		pageLabel.text = _summary.getCurrentPage () + "/" + _summary.getTotalPage ();
		
		
		// When the list is the same size as the whole cage, the static CurrPage overrides the page
		// argument. An out-of-range value falls back to 1.
		if (_petList.Count == PetCageModel.Instance.GetPetsCount ()) {
			if (CurrPage < 1 || CurrPage > _summary.getTotalPage ()) {
				CurrPage = 1;
			}
			setPage (CurrPage);
		} else {
			if (page != 0) {
				if (page < 1 || page > _summary.getTotalPage ()) {
					page = 1;
				}
			} else {
				page = 1;
			}
			
			setPage (page);
		}
	}
	
	private void addPet ()
	{
		GameObject prefab = mPetCellPrefab;
		if (prefab == null) {
			GameDebuger.Log ("prefab == null", true);
			return;
		}
		
		GameObject go = NGUITools.AddChild (contentPanel.gameObject, prefab);
		PetTextureCell cell = go.GetComponent<PetTextureCell> ();
		// Each cell gets its own swipe handler with the same settings as the bottom handler, so
		// swipes that start on a cell also turn the page.
		SwipeEventHandler swipeHandler = go.AddComponent<SwipeEventHandler> ();
		
		swipeHandler._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
		swipeHandler._methodName = string.Empty;
		swipeHandler._minDistance = 20;
		swipeHandler._target = null;
		swipeHandler.onSwipe = this.OnSwipe;
		
		cell.clear ();
		_cells.Add (cell);
		
		contentPanel.Reposition ();
	}
	
	private void OnSwipe (SwipeEventHandler.SwipeDirection direction)
	{
		switch (direction) {
		case SwipeEventHandler.SwipeDirection.Left:
			setPage (_summary.getCurrentPage () + 1);
			break;
		case SwipeEventHandler.SwipeDirection.Right:
			setPage (_summary.getCurrentPage () - 1);
			break;
		}
	}

	private void OnLhsBtn ()
	{
		setPage (_summary.getCurrentPage () - 1);
	}

	private void OnRhsBtn ()
	{
		setPage (_summary.getCurrentPage () + 1);
	}

	private void setPage (int page)
	{
		// Out-of-range pages are ignored, so swiping past the first or last page does nothing.
		if (page < 1 || page > _summary.getTotalPage ()) {
			return;
		}
		if (_petList.Count == PetCageModel.Instance.GetPetsCount ()) {
			CurrPage = page;
		}
		_summary.setCurrentPage (page);
		pageLabel.text = _summary.getCurrentPage () + "/" + _summary.getTotalPage ();
		Range range = _summary.getRange ();
		
		int start = (int)range.start;
		int end = (int)range.end;

		int currSumTotal = 0;
		// The range end is treated as inclusive. Cells are filled in order, and the second loop
		// clears the unused cells so a short last page shows blanks.
		for (int i = start; i <= end; i++) {
			if (currSumTotal < _cells.Count) {
				// The third argument marks the pet that is the cage's current pet.
				_cells [currSumTotal].setData (_petList [i], OnPetClick, _petList [i].id == PetCageModel.Instance.CurrPet.id, _showSkillTipMark);
				_cells [currSumTotal].name = "PetTextureCellPrefab_" + _petList [i].petId;
				currSumTotal ++;
			}
		}
		for (; currSumTotal < _cells.Count; currSumTotal++) {
			_cells [currSumTotal].clear ();
		}
		
		contentPanel.Reposition ();

		handlePetMixSelectTips();
	}

	private void OnHideGod ()
	{
		showPet (CurrPage);
	}

	public void OnPetClick (PetDto dto)
	{
		if (_OnPetSelect != null) {
			_OnPetSelect (dto, _summary.getCurrentPage ());
			// The callback is cleared after its first use, so a later click or ClosePanel cannot
			// fire it again.
			_OnPetSelect = null;
		}
		
		ProxyChosePet.Close ();

	}
	
	public void ClosePanel ()
	{
		if (_OnPetSelect != null) {
			// Closing without a choice reports a null pet together with the current page.
			_OnPetSelect (null, _summary.getCurrentPage ());
			_OnPetSelect = null;
		}
		
		ProxyChosePet.Close ();

	}
}
