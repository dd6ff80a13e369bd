/*
 * Shows the pet mount list as pages of 16 pooled item objects. Awake wires swipe handling and
 * pre-creates the items, each with a UICheckbox in one radio group and its own swipe handler.
 * InitView reads the mount count and starting page from PetRidingModel. ReloadPage fills the items
 * for the current page, hides the rest and checks one owned item. Swipes and the two buttons move
 * mCurPage between 1 and mMaxPage. Selection is forwarded through onPetItemSelected, and
 * onPetReset fires when a page has no owned pet.
 */
using UnityEngine;
using System.Collections.Generic;

public class PetMountPageController : MonoBehaviour {

	public const int MaxItemsPerPage = 16;

	public const string ItemPrefabName = "Prefabs/Module/PetMountPrefab/PetMountItem";

	public delegate void OnPetItemSelected(int petId);
	
	public delegate void OnPetReset();

	public OnPetItemSelected onPetItemSelected;

	public OnPetReset onPetReset;

	public UIGrid _grid;

	public UILabel _pageInfoLabel;
	
	public SwipeEventHandler _bottomSwipeHandler;

	private int mCurPage;

	private int mMaxPage;

	private int mTotalCount;

	private GameObject mItemPrefab;

	private List<GameObject> mChildren;

	// Use this for initialization
	void Awake () {
		// The bottom area and every item send horizontal swipes to OnSwipe, so paging works
		// wherever the user swipes.
		_bottomSwipeHandler.onSwipe = OnSwipe;
		_bottomSwipeHandler._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
		
		PreCreateGameObject();
	}

	void OnDestroy() {
		if (mChildren != null) {
			for(int i = 0, imax = mChildren.Count; i < imax ; i++) {
				GameObject go = mChildren [i];
				DestroyImmediate(go);
			}
			mChildren.Clear();
			mChildren = null;
		}
		mItemPrefab = null;
	}

	// pre create for performance
	private void PreCreateGameObject() {
		if (_grid == null) {
			Debug.LogError("_grid == null");
			return;
		}
		
		UnityEngine.Object obj = ResourcePoolManager.Instance.SpawnUIPrefab(ItemPrefabName);
		mItemPrefab = obj as GameObject;

		mChildren = new List<GameObject>(MaxItemsPerPage + 1);
						
		GameObject topObj = _grid.gameObject;		
		Transform root = topObj.transform;
		for(int i = 0, imax = PetMountPageController.MaxItemsPerPage; i < imax; i++) {
			// The items are created once under the grid and start inactive, and later code only
			// changes their data, visibility and checks.
			GameObject itemObj = Utility.AddChild(topObj, mItemPrefab, 0, 0, -1);
			UICheckbox cb = itemObj.AddComponent<UICheckbox>();
			cb.startsChecked = false;
			cb.optionCanBeNone = false;
			// OnActivateDelegate is PetMountItem's handler, which reports the item's pet id when
			// the item is checked.
			cb.functionName = "OnActivateDelegate";
			// All items share the grid as their radio root, so at most one is checked. Because
			// optionCanBeNone is false, the checked one cannot be cleared directly, so later code
			// briefly sets it to true to clear a check.
			cb.radioButtonRoot = root;
			
			SwipeEventHandler sweh = itemObj.AddComponent<SwipeEventHandler>();
			sweh._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
			sweh._methodName = string.Empty;
			sweh._target = null;
			sweh.onSwipe = OnSwipe;
			
			PetMountItem item = itemObj.GetComponent<PetMountItem>();
			item.onPetItemSelected = OnPetSelectChanged;
			
			// use for quick search
			itemObj.name = "" + (i + 1);
			itemObj.hideFlags = HideFlags.DontSave;
			NGUITools.SetActiveSelf (itemObj, false);
						
			// store all for performance
			mChildren.Add(itemObj);
		}
	}


	// initView data
	public void InitView() {
		// init total count
		mTotalCount = PetRidingModel.Instance.GetPetMountList().Count;
		// With no mounts, every item is hidden and the label reads 0/0.
		if(mTotalCount == 0) {
			HideAll();

			// init page info
			if (_pageInfoLabel != null) {
				_pageInfoLabel.text = string.Format("{0}/{1}", 0, 0);
			}

			return;
		}
		
		// init curPage
		if (PetRidingModel.Instance.isRiding) {
			 int curPetIndex = PetRidingModel.Instance.GetCurPetRidingIndex();
			 // Pages are 1-based, so a riding index of 20 gives 20 / 16 + 1 = page 2.
			 mCurPage = curPetIndex / PetMountPageController.MaxItemsPerPage + 1;
		} else {
			int lastOwnedIndex = PetRidingModel.Instance.GetLastOwnedMountIndex();
			// Without a riding pet, the page holding the last owned mount is shown. The page count
			// rounds up, so 33 mounts give 3 pages.
			mCurPage = lastOwnedIndex / PetMountPageController.MaxItemsPerPage + 1;
		}

		// init max page
		mMaxPage = Mathf.CeilToInt(mTotalCount / 16f);

		// hide or show pet			
		this.ReloadPage ( true);
	}
	
	private void OnSwipe(SwipeEventHandler.SwipeDirection direction_){
		switch(direction_) {
			// left is right
			case SwipeEventHandler.SwipeDirection.Left:
			{
				// A left swipe advances a page and does nothing on the last page.
				if(mCurPage == mMaxPage) {
					return;
				}
								
				// next
				mCurPage++;

				this.ReloadPage(true);
				break;
			}				

			// right is left
			case SwipeEventHandler.SwipeDirection.Right:
			{
				// A right swipe goes back a page and stops at page 1.
				if(mCurPage == 0 || mCurPage == 1) {
					return;
				}
								
				// pre
				mCurPage--;
				
				this.ReloadPage(true);
				break;
			}

			default:{
				break;
			}
		}
	}

	private void OnPetSelectChanged(int petId) {
		if(this.onPetItemSelected != null) {
			this.onPetItemSelected(petId);
		}
	}
				
	/// <summary>
	/// Refreshes only the mounted and riding flags of the visible items. Pet ids, ownership and
	/// checks stay as ReloadPage set them.
	/// </summary>
	public void UpdatePageViewInfo() {		
		int startIndex = (mCurPage - 1) * PetMountPageController.MaxItemsPerPage;
		int endIndex = startIndex + PetMountPageController.MaxItemsPerPage - 1;
		// balanceSpace trims the last page. For page 3 of 33 mounts, start is 32, end is 47 and
		// balance is 48 - 33 = 15, so end becomes 32 and one item shows.
		int balanceSpace = mCurPage * PetMountPageController.MaxItemsPerPage - mTotalCount;
		if (balanceSpace > 0) {
			endIndex -= balanceSpace;
		}
		
		int arrayIndex = 0;	
		for(int i = startIndex; i <= endIndex; i++) {
			int petId = PetRidingModel.Instance.GetPetMountId(i);
			
			GameObject petChild = mChildren[arrayIndex];
			if(!NGUITools.GetActive(petChild)) {
				NGUITools.SetActiveSelf(petChild, true);
			}
			
			PetMountItem item = petChild.GetComponent<PetMountItem>();
			item.HasMounted = PetRidingModel.Instance.isOwnedMount(petId);
			item.isRiding = PetRidingModel.Instance.isPetRiding(petId);
			item.UpdateView();
			arrayIndex++;
		}
	}
	
	private void ReloadPage(bool sendResetNotify_) {		
		int startIndex = (mCurPage - 1) * PetMountPageController.MaxItemsPerPage;
		int endIndex = startIndex + PetMountPageController.MaxItemsPerPage - 1;
		int balanceSpace = mCurPage * PetMountPageController.MaxItemsPerPage - mTotalCount;
		if (balanceSpace > 0) {
			endIndex -= balanceSpace;
		}
		
		int arrayIndex = 0;
		GameObject firstSelectObj = null;
		// lastSelectObj holds the riding pet's item. firstSelectObj is overwritten by each owned
		// item, so it ends as the last owned one on the page.
		GameObject lastSelectObj = null;
		for(int i = startIndex; i <= endIndex; i++) {
			int petId = PetRidingModel.Instance.GetPetMountId(i);
						
			GameObject itemObj = mChildren[arrayIndex];
				
			if(!NGUITools.GetActive(itemObj)) {
				NGUITools.SetActiveSelf(itemObj, true);
			}
			
			PetMountItem item = itemObj.GetComponent<PetMountItem>();
			item.PetId = petId;
			item.HasOwned = IllustrationManager.Instance.GetIllustrationModel().hasPet(petId);
			item.HasMounted = PetRidingModel.Instance.isOwnedMount(petId);
			item.isRiding = PetRidingModel.Instance.isPetRiding(petId);
			
			item.UpdateView();
			
			if(item.HasOwned) {
				if(item.isRiding) {
					//骑乘的坐骑
					lastSelectObj = itemObj;
				}
				
				firstSelectObj = itemObj;
			} else {
				// An unowned item cannot stay checked, so optionCanBeNone is briefly set to true
				// to let the check be cleared.
				UICheckbox cb = itemObj.GetComponent<UICheckbox>();
				if(cb.isChecked) {
					cb.optionCanBeNone = true;
					cb.isChecked = false;
					cb.optionCanBeNone = false;
				}
			}
			
			arrayIndex++;
		}		
			
		// The riding item is preferred, otherwise the owned item chosen above. If it was already
		// checked, it is unchecked and checked again so the check is applied as a change and the
		// item reports the pet now in that slot.
		if(lastSelectObj != null) {
			UICheckbox cb = lastSelectObj.GetComponent<UICheckbox>();
			if(cb.isChecked) {
				cb.optionCanBeNone = true;
				cb.isChecked = false;
				cb.optionCanBeNone = false;
				cb.isChecked = true;
			}
			else {
				cb.isChecked = true;
			}
		} else if (firstSelectObj != null) {
			UICheckbox cb = firstSelectObj.GetComponent<UICheckbox>();
			if(cb.isChecked) {
				cb.optionCanBeNone = true;
				cb.isChecked = false;
				cb.optionCanBeNone = false;
				cb.isChecked = true;
			}
			else {
				cb.isChecked = true;
			}
		}
				
		// Slots beyond this page's items are unchecked and hidden.
		for (int i = arrayIndex, iMax = mChildren.Count; i < iMax; i++) {
			GameObject itemObj = mChildren[i];
			
			UICheckbox cb = itemObj.GetComponent<UICheckbox>();
			if(cb.isChecked) {
				cb.optionCanBeNone = true;
				cb.isChecked = false;
				cb.optionCanBeNone = false;
			}
			
			if(NGUITools.GetActive(itemObj)) {
				NGUITools.SetActiveSelf(itemObj, false);
			}
		}

		// With no owned pet on the page nothing is selected, so listeners are told to reset when
		// sendResetNotify_ asks for it.
		if(firstSelectObj == null && sendResetNotify_ && onPetReset != null) {
			onPetReset();
		}
		
		// 手动执行重新定位
		_grid.repositionNow = true;
		
		// init page info
		if (_pageInfoLabel != null) {
			_pageInfoLabel.text = string.Format("{0} / {1}", mCurPage, mMaxPage);					
		}
	}
	
	/// <summary>
	/// Clears any check and hides every pooled item. It is used when there are no mounts.
	/// </summary>
	private void HideAll() {	
		for (int i = 0, iMax = mChildren.Count; i < iMax; i++) {
			GameObject itemObj = mChildren[i];
			
			UICheckbox cb = itemObj.GetComponent<UICheckbox>();
			if(cb.isChecked) {
				cb.optionCanBeNone = true;
				cb.isChecked = false;
				cb.optionCanBeNone = false;
			}
			
			if(NGUITools.GetActive(itemObj)) {
				NGUITools.SetActiveSelf(itemObj, false);
			}
		}				
	}

	/// <summary>
	/// The left button goes back a page, matching a right swipe, and the right button goes forward.
	/// </summary>
	private void OnLhsBtn() {
		OnSwipe(SwipeEventHandler.SwipeDirection.Right);
	}

	private void OnRhsBtn() {
		OnSwipe(SwipeEventHandler.SwipeDirection.Left);
	}
}
