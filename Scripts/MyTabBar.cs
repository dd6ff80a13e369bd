/*
 * Horizontally scrolling tab strip on a clipped NGUI panel. AddItem spawns prefab tabs as children
 * and indexes them in order, AddSeparateItem registers outside objects that share the radio group
 * but not the scroll index, and both route selection back to OnTabItemSelected, which scrolls the
 * chosen tab into view and forwards its type by SendMessage. Drags arrive through
 * TabBarDragContent into Drag, which shifts mLeft and clamps it in CheckArrow. Most changes only
 * set _repositionNow; LateUpdate then runs Reposition, which rebuilds the sorted child list and
 * lays items out.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[RequireComponent(typeof(UIPanel))]
public class MyTabBar : MonoBehaviour
{
    #region Public/Private fields
    /// <summary>
    /// Receives _itemChangedMethodName with the selected type string whenever a tab becomes
    /// selected; may be left null.
    /// </summary>
    public GameObject _itemChangedReceiver;
    public string _itemChangedMethodName = "OnTabItemChanged";
    public GameObject _leftArrow;
    public GameObject _rightArrow;
    public Transform _radioRootTrans;
    public float _tabBarWidth; //TabBar宽度.
    public float _tabBarHeight;
    public float _unitWidth; //每个item占用的宽度.
    public float _unitHeight;
    public bool _centeredIfFits; //不够放时是否中心对齐.
    public bool _repositionNow;
    public bool _sorted;
    public bool _debug;
    public float _debugLeft;
    /// <summary>
    /// Arrow widths measured once in Awake; the current arrow widths switch between these and 0 to
    /// show or hide an arrow.
    /// </summary>
    float mLeftArrowConstWidth;
    float mRightArrowConstWidth;
    /// <summary>
    /// Type to open once layout starts, recorded by jumpTab before Start and consumed with
    /// mAlreadyForceJump on the first layout pass.
    /// </summary>
    string mDefaultTabType = string.Empty;
    bool mAlreadyForceJump;
    #endregion

    #region Properties
    public bool IsStart { get { return mStarted; } }
    #endregion

    #region Private fields
    /// <summary>
    /// Index of the selected indexed tab, or -1 when none or a separate tab is selected.
    /// </summary>
    int mCurrentIndex;
    bool mStarted;
    bool mCalculatedBounds;
    Bounds mBounds;
    Transform mTrans;
    UIPanel mPanel;
    List<Transform> mChildren = new List<Transform> ();
    /// <summary>第0个TabItem的起始x坐标</summary>
    float mLeft;
    float mLeftArrowWidth;
    float mRightArrowWidth;
    bool mArrowChanged;
    /// <summary>
    /// -20 means no touch is dragging the bar; otherwise it holds the NGUI touch id that started
    /// the drag.
    /// </summary>
    int mDragID = -20;
    /// <summary>
    /// Maps each indexed tab type to its insertion order, which is also its layout slot and
    /// SortableTableItem id.
    /// </summary>
    Dictionary<string, int> mTypeToIndexMap;
    /// <summary>
    /// Tabs from AddSeparateItem; they are not in mTypeToIndexMap, so totalWidth and
    /// scroll-into-view ignore them.
    /// </summary>
    Dictionary<string, GameObject> mSeparateTypeDict;
    private Dictionary<string, GameObject> bottomTabBarDic = new Dictionary<string, GameObject>();
    #endregion

    #region TabBar Item Sort

    /// <summary>
    /// Sort by id/name.
    /// </summary>
    public static int SortByIdOrName (Transform a, Transform b)
    {
        // With ids on both, the difference gives creation order: ids 3 and 1 return 2, so the id-1
        // tab sorts first; otherwise names are compared with string.Compare.
        var box1 = a.GetComponent<SortableTableItem>();
        var box2 = b.GetComponent<SortableTableItem>();
        if (box1 != null && box2 != null)
            return box1.itemId - box2.itemId;

        return string.Compare(a.name, b.name);
    }
    #endregion

    #region Arrow

    /// <summary>
    /// 左箭头宽度
    /// </summary>
    public float leftArrowWidth
    {
        get { return mLeftArrowWidth; }
        set
        {
            // Assigning an equal value leaves mArrowChanged untouched, so the panel clip is
            // rebuilt only on a real change; rightArrowWidth works the same way.
            if (mLeftArrowWidth != value)
            {
                mLeftArrowWidth = value;
                mArrowChanged = true;
            }
        }
    }
    /// <summary>
    /// 右箭头宽度
    /// </summary>
    public float rightArrowWidth
    {
        get { return mRightArrowWidth; }
        set
        {
            if (mRightArrowWidth != value)
            {
                mRightArrowWidth = value;
                mArrowChanged = true;
            }
        }
    }
    #endregion

    #region Bounds/Fit Size
    /// <summary>
    /// TabBar真正占的宽高.
    /// </summary>
    public Bounds bounds
    {
        get
        {
            // Computed once from all widgets under the bar and cached; Press clears the flag so
            // the next read after a touch remeasures.
            if (!mCalculatedBounds)
            {
                mCalculatedBounds = true;
                Transform trans = mTrans;
                mBounds = NGUIMath.CalculateRelativeWidgetBounds(trans ,trans);			
            }
            return mBounds;
        }
    }
    /// <summary>
    /// 是否需要移动才能查看所有内容
    /// </summary>
    public bool needMove
    {
        get { return totalWidth > _tabBarWidth; }
    }

    /// <summary>
    /// 总的宽度.(one pixel mapped to one unit).
    /// </summary>
    public float totalWidth
    {
        get
        {
            // Counts only indexed tabs: 7 tabs at _unitWidth 100 give 700, which needs moving in a
            // 600-wide bar.
            float width = (mTypeToIndexMap != null ? mTypeToIndexMap.Count : 0) * _unitWidth;
            return width;
        }
    }

    public List<Transform> children
    {
        get
        {
            if (mChildren.Count == 0)
            {
                Transform myTrans = transform;
                mChildren.Clear();

                for (int i = 0; i < myTrans.childCount; ++i)
                {
                    Transform t = myTrans.GetChild(i);
                    if (t && t.gameObject)
                        mChildren.Add(t);
                }
                if (_sorted)
                    mChildren.Sort(SortByIdOrName);
            }
            return mChildren;
        }
    }
    #endregion

    #region Initialize
    /// <summary>
    /// 执行顺序: onAwake->onEnable->onStart
    /// </summary>
   
    void Awake ()
    {
        mCurrentIndex = -1;
        mTrans = transform;
        mPanel = gameObject.GetComponent<UIPanel>();
        if (_leftArrow != null)
        {
            Bounds arrowBounds = NGUIMath.CalculateRelativeWidgetBounds(_leftArrow.transform);
            mLeftArrowConstWidth = arrowBounds.size.x;
        }
        if (_rightArrow != null)
        {
            Bounds arrowBounds = NGUIMath.CalculateRelativeWidgetBounds(_rightArrow.transform);
            mRightArrowConstWidth = arrowBounds.size.x;
        }

    }

    void Start ()
    {
        // A fresh bar sits at its start, so the left arrow stays hidden and the right one shows
        // only if tabs overflow.
        mLeftArrowWidth = 0;
        if (needMove)
        {
            mRightArrowWidth = mRightArrowConstWidth;
        }
        // mStarted is still false here, so this call only sets _repositionNow; the real layout
        // runs in the next LateUpdate, where the mArrowChanged set next forces the clip to be
        // applied.
        Reposition();
        mArrowChanged = true;
        mStarted = true;
    }
    #endregion

    void LateUpdate(){
        if(_repositionNow) {
            _repositionNow = false;
            Reposition();
        }
    }

    #region Function Methods
    void RepositionVariableSize (List<Transform> children)
    {
        // A jump requested before Start is applied on the first layout pass: arrows are chosen
        // from the target's position and mLeft scrolls it into view.
        if(mAlreadyForceJump) {
            mAlreadyForceJump = false;
            if(mTypeToIndexMap!=null && mTypeToIndexMap.ContainsKey(mDefaultTabType)) {
                int currIdx_ = mTypeToIndexMap[mDefaultTabType];
                if (needMove)
                {
                    // These assign the backing fields directly and do not raise mArrowChanged; the
                    // clip still updates because Start's flag is consumed in this same first pass.
                    if (currIdx_ == 0)
                    {
                        mLeftArrowWidth = 0;
                        mRightArrowWidth = mRightArrowConstWidth;
                    }
                    else if (currIdx_ == mTypeToIndexMap.Count - 1)
                    {
                        mLeftArrowWidth = mLeftArrowConstWidth;
                        mRightArrowWidth = 0;
                    }
                    else
                    {
                        mLeftArrowWidth = mLeftArrowConstWidth;
                        mRightArrowWidth = mRightArrowConstWidth;
                    }
                    // Keeps up to six tabs before the target in view: index 9 with _unitWidth 100
                    // and a 30-wide left arrow gives first slot 3 and mLeft -270; indexes up to 6
                    // give mLeft 30.
                    int sureVisibleItem_ = currIdx_;
                    if (sureVisibleItem_ > 6) {
                        sureVisibleItem_ -= 6;
                    } else {
                        sureVisibleItem_ = 0;
                    }
                    this.mLeft = -(sureVisibleItem_*this._unitWidth) + mLeftArrowWidth;
                }
                else
                {
                    mLeftArrowWidth = 0;
                    mRightArrowWidth = 0;
                    mLeft = 0 ;
                }
            }
            mDefaultTabType = string.Empty;
        }

        if (mArrowChanged)
        {
            mArrowChanged = false;
            Vector4 clip = Vector4.zero;

            // The clip is centred between the arrows: a 600 bar with arrows 30 and 40 gets centre
            // -5 and width 530, showing x from -270 to 260.
            clip.x = (mLeftArrowWidth-mRightArrowWidth) / 2;
            clip.z = _tabBarWidth - mLeftArrowWidth - mRightArrowWidth;
            clip.w = _tabBarHeight;
            mPanel.clipRange = clip;
            NGUITools.SetActive(_leftArrow, !(mLeftArrowWidth == 0));
            NGUITools.SetActive(_rightArrow, !(mRightArrowWidth == 0));
        }

        // Only when all tabs fit: 4 tabs of 100 in a 600 bar get mLeft 100, leaving equal 100
        // margins.
        if (!needMove && _centeredIfFits)
        {
            mLeft = (_tabBarWidth - totalWidth) / 2;
        }

        for (int i = 0, imax = children.Count; i < imax; ++i)
        {
            Transform t = children[i];
            Vector3 pos1 = t.localPosition;
            // With mLeft 0, _unitWidth 100 and a 600 bar, item 0's centre is at -250 and item 2's
            // at -50; mLeft shifts every slot, and _debugLeft only when _debug is set.
            pos1.x = i * _unitWidth - (_tabBarWidth - _unitWidth) / 2 + mLeft + (_debug ? _debugLeft : 0);
            t.localPosition = pos1;
        }
    }
    /// <summary>
    /// Re-position all the children
    /// </summary>
    public void Reposition ()
    {
        // Before Start the request is only recorded, since Start has not set the arrow widths yet;
        // LateUpdate replays it.
        if (mStarted)
        {
            Transform myTrans = transform;

            // Get a list of all the children
            mChildren.Clear();

            // Clearing the cache first makes the getter re-read the transform's children and
            // re-sort them, picking up tabs added since the last pass.
            List<Transform> tempList_ = children; 

            if (tempList_.Count > 0)
            {
                RepositionVariableSize(tempList_);
            }
        }
        else
        {
            _repositionNow = true;
        }
    }
    #endregion
    public void Press (bool pressed)
    {
        if (enabled && NGUITools.GetActive(gameObject))
        {
            if (!pressed && mDragID == UICamera.currentTouchID)
                mDragID = -20;
            // Invalidating bounds here lets CheckArrow clamp against the strip's current size
            // during the following drag.
            mCalculatedBounds = false;

            if (!needMove)
                return;

            if (pressed)
            {
            }
        }
    }
    public void Drag (Vector2 delta)
    {
        if (enabled && NGUITools.GetActive(gameObject) && needMove)
        {
            if (mDragID == -20)
                mDragID = UICamera.currentTouchID;
            // Has NGUI judge the eventual click by how far the touch moved, so a drag is not taken
            // as a tab click.
            UICamera.currentTouch.clickNotification = UICamera.ClickNotification.BasedOnDelta;

            MoveRelative(delta);
        }
    }
    void MoveRelative (Vector3 offset_)
    {
        if (!needMove)
            return;

        mLeft += offset_.x;
        CheckArrow();
		
		_repositionNow = true;
    }
    void CheckArrow ()
    {
        // Past the start: with mLeft above the left arrow width the strip snaps to 0 and only the
        // right arrow shows.
        if (mLeft > mLeftArrowWidth)
        {
            leftArrowWidth = 0;
            rightArrowWidth = mRightArrowConstWidth;
            mLeft = 0;
        }
        else if (mLeft < _tabBarWidth - bounds.size.x - mRightArrowWidth)
        {
            leftArrowWidth = mLeftArrowConstWidth;
            rightArrowWidth = 0;
            mLeft = _tabBarWidth - bounds.size.x;
        }
        else if (!Mathf.Approximately(mLeft,0))
        {
            leftArrowWidth = mLeftArrowConstWidth;
            rightArrowWidth = mRightArrowConstWidth;
        }
    }
    /// <summary>
    /// 添加特殊类型项,这种项不参与解锁
    /// </summary>
    /// <param name="type_"></param>
    /// <param name="object_"></param>
    public void AddSeparateItem(string type_,GameObject object_)
    {
        // Rejects null objects and any type already in either map, so each type names at most one
        // tab.
        if(object_==null) {
            Debug.LogError("object_ is null!!!");
            return;
        }
        if(mSeparateTypeDict==null) {
            mSeparateTypeDict = new Dictionary<string, GameObject>();
        }
        if(mTypeToIndexMap!=null && mTypeToIndexMap.ContainsKey(type_)) {
            Debug.LogError(string.Format("key:{0} is existed in mTypeToIndexMap",type_));
            return;
        }
        if(mSeparateTypeDict!=null && mSeparateTypeDict.ContainsKey(type_) ) {
            Debug.LogError(string.Format("key:{0} is existed in mSeparateTypeDict!!!",type_));
            return;
        }
        TabItem item_ = object_.GetComponent<TabItem>();
        if(item_==null) {
            item_ = object_.AddComponent<TabItem>();
        }
        item_._type = type_;
        item_.OnTabItemSelected = new TabItem.TabItemSelected(this.OnTabItemSelected);
        UICheckbox checkComp_ = object_.GetComponent<UICheckbox>();
        if(checkComp_==null) {
            checkComp_ = object_.AddComponent<UICheckbox>();
        }
        checkComp_.radioButtonRoot = this._radioRootTrans;
        // Only the very first tab registered, of either kind, starts checked in the radio group.
        checkComp_.startsChecked = (mTypeToIndexMap==null || mTypeToIndexMap.Count==0)
            && (mSeparateTypeDict==null || mSeparateTypeDict.Count == 0);
        checkComp_.optionCanBeNone = false;
        if(object_.GetComponent<BoxCollider>() == null) {
            BoxCollider collider_ = NGUITools.AddWidgetCollider(object_);
            Vector3 ext_ = collider_.extents;
            ext_.x = this._unitWidth / 2;
            ext_.y = this._unitHeight / 2;
            collider_.extents = ext_;
        }

        // The object is only recorded here; it gets no index, so it adds nothing to totalWidth.
        mSeparateTypeDict.Add(type_,object_);
    }
    public void AddItem(string type_,string prefabName_)
    {
        if(mTypeToIndexMap == null) {
            mTypeToIndexMap = new Dictionary<string, int>();
        }
        if(mTypeToIndexMap.ContainsKey(type_)) {
            Debug.LogError(string.Format("key:{0} is existed in mTypeToIndexMap!!!",type_));
            return;
        }

        if(mSeparateTypeDict!=null && mSeparateTypeDict.ContainsKey(type_)) {
            Debug.LogError(string.Format("key:{0} is existed in mSeparateTypeDict",type_));
            return;
        }
        // CreateItem runs before the index is added, so the SortableTableItem id it assigns equals
        // the index recorded below.
        if(!CreateItem(type_,prefabName_)) {
            Debug.LogError("Create Item was Failed!");
            return;
        }
        // Indexes run 0, 1, 2 in call order and drive layout order, arrow choice on jump and
        // scroll-into-view.
        mTypeToIndexMap.Add(type_,mTypeToIndexMap.Count);
    }

    private bool CreateItem(string type_,string prefabName_)
    {
        GameObject goPrefabItem_ = ResourcePoolManager.Instance.SpawnUIPrefab(prefabName_) as GameObject;
        if(goPrefabItem_ == null) {
            Debug.LogError(string.Format("prefab is not exist. name is {0}",prefabName_));
            return false;
        }
        GameObject tab_button_ = Utility.AddChild(this.gameObject,goPrefabItem_);
        TabItem item_ = tab_button_.GetComponent<TabItem>();
        if(item_==null) {
            item_ = tab_button_.AddComponent<TabItem>();
        }
        item_._type = type_;
        item_.OnTabItemSelected = new TabItem.TabItemSelected(this.OnTabItemSelected);
        // TabBarDragContent forwards presses and drags on the tab to Press and Drag, so the tabs
        // themselves act as the drag surface.
        TabBarDragContent dragItem_ = tab_button_.GetComponent<TabBarDragContent>();
        if (dragItem_ == null)
        {
            dragItem_ = tab_button_.AddComponent<TabBarDragContent>();
        }
        dragItem_.tabBar = this;
        UICheckbox checkComp_ = tab_button_.GetComponent<UICheckbox>();
        if(checkComp_==null) {
            checkComp_ = tab_button_.AddComponent<UICheckbox>();
        }
        checkComp_.radioButtonRoot = this._radioRootTrans;
        checkComp_.startsChecked = (mTypeToIndexMap==null || mTypeToIndexMap.Count==0)
            && (mSeparateTypeDict==null || mSeparateTypeDict.Count == 0);
        checkComp_.optionCanBeNone = false;
        SortableTableItem sortComp_ = tab_button_.GetComponent<SortableTableItem>();
        if(sortComp_==null) {
            sortComp_ = tab_button_.AddComponent<SortableTableItem>();
        }
        sortComp_.itemId = (mTypeToIndexMap==null ? 0 : mTypeToIndexMap.Count);
        if(tab_button_.GetComponent<BoxCollider>() == null) {
            NGUITools.AddWidgetCollider(tab_button_);
        }
		_repositionNow = true;
        bottomTabBarDic.Add(type_, tab_button_);
        return true;
    }

    private void OnTabItemSelected(string type_,bool selected_)
    {
        if(mTypeToIndexMap == null && mSeparateTypeDict==null) {
            Debug.LogError("mTypeToIndexMap and mSeparateTypeDict are null!");
            return;
        }
        if(selected_) {
            if (mTypeToIndexMap != null && mTypeToIndexMap.ContainsKey(type_))
            {
                int selectedIndex_ = mTypeToIndexMap[type_];
                // Reselecting the current indexed tab logs and returns without notifying the
                // receiver.
                if (mCurrentIndex == selectedIndex_)
                {
                    Debug.LogError(string.Format("{0} == selectedIndex", mCurrentIndex));
                    return;
                }
                mCurrentIndex = selectedIndex_;
                // left_ and right_ bound the centres a fully visible tab may have: a 600 bar with
                // _unitWidth 100 gives -250 to 250; curX uses the same formula as layout.
                float left_ = -_tabBarWidth / 2 + _unitWidth / 2;
                float right_ = _tabBarWidth / 2 - _unitWidth / 2;
                float curX = selectedIndex_ * _unitWidth - (_tabBarWidth - _unitWidth) / 2 + mLeft;
                if (curX < left_)
                {
                    //箭头显示的顶宽长度有1像素差异,所以多移动1像素
                    float _value = 0f;
                    if (mCurrentIndex == 0)
                        _value = 1f;
                    // Index 2 with mLeft -400 sits at -450, so the move is 200 plus the left arrow
                    // width, bringing it past the arrow.
                    this.MoveRelative(new Vector3(left_ - curX + mLeftArrowWidth + _value, 0, 0));
                }
                else if (curX > right_)
                {
                    float _value = 0f;
                    if (mCurrentIndex == mTypeToIndexMap.Count - 1)
                        _value = -1f;
                    // Mirrors the left case, moving left so the tab clears the right arrow;
                    // MoveRelative's clamping can still limit the move.
                    this.MoveRelative(new Vector3(right_ - curX - mRightArrowWidth + _value, 0, 0));
                }
                //通知其他关心TabItem选中状态的对象
                if (_itemChangedReceiver != null)
                {
                    _itemChangedReceiver.SendMessage(_itemChangedMethodName, type_, SendMessageOptions.DontRequireReceiver);
                }
            }
            else
            {
                //单独项不需要处理滚动等问题,处理当前选中状态即可
                if(mSeparateTypeDict == null || !mSeparateTypeDict.ContainsKey(type_)) {
                    Debug.LogError(string.Format("key:{0} is not exist in mTypeToIndexMap and mSeparateTypeDict",type_));
                    return;
                }
                mCurrentIndex = -1;
                if (_itemChangedReceiver != null)
                {
                    _itemChangedReceiver.SendMessage(_itemChangedMethodName, type_, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }

    private void SwitchTabNonSeparate(int index_)
    {

    }
	
	public bool jumpTab(string type_) {
		if(!mStarted) {
			mDefaultTabType = type_;
			mAlreadyForceJump = true;
		}
		// For a separate type, exactly the matching separate tab is checked and every child tab is
		// unchecked.
		if(mSeparateTypeDict!=null && mSeparateTypeDict.ContainsKey(type_)) {
			foreach(var pair_ in mSeparateTypeDict) {
				GameObject goTab_ = pair_.Value;
				TabItem item_ = goTab_.GetComponent<TabItem>();
				if(item_==null) {
					Debug.LogError("item == null");
					return false;
				}
				UICheckbox checkComp = goTab_.GetComponent<UICheckbox>();
				if(checkComp==null) {
					Debug.LogError("check comp == null");
					return false;
				}
				checkComp.isChecked = (item_._type==type_);
			}
			var childs_ = children;
			//清除mCheck,使得可以重复选中子选项
			for(int i=0,imax=childs_.Count;i<imax;++i) {
				UICheckbox checkComp = childs_[i].GetComponent<UICheckbox>();
				if(checkComp==null) {
					Debug.LogError("check comp == null");
					return false;
				}
				checkComp.isChecked = false;
			}
			return true;
		}
		// For an indexed type, the matching child tab is checked and all separate tabs are
		// unchecked; a missing TabItem or UICheckbox returns false mid-loop, after earlier tabs
		// were already changed.
		if(mTypeToIndexMap!=null && mTypeToIndexMap.ContainsKey(type_)) {
			var childs_ = children;
			for(int i=0,imax=childs_.Count;i<imax;++i) {
				var tab_ = childs_[i];
				TabItem item_ = tab_.GetComponent<TabItem>();
				if(item_==null) {
					Debug.LogError("item == null");
					return false;
				}
				UICheckbox checkComp = tab_.GetComponent<UICheckbox>();
				if(checkComp==null) {
					Debug.LogError("check comp == null");
					return false;
				}
				checkComp.isChecked = (item_._type==type_);
			}
			if(mSeparateTypeDict!=null) {
				foreach(var pair_ in mSeparateTypeDict) {
					GameObject goTab_ = pair_.Value;
					UICheckbox checkComp = goTab_.GetComponent<UICheckbox>();
					if(checkComp==null) {
						Debug.LogError("check comp == null");
						return false;
					}
					checkComp.isChecked = false;
				}
			}
			return true;
		}
		return false;
	}

    public void HideAllTabBar()
    {
        if (bottomTabBarDic != null)
        {
            foreach (KeyValuePair<string, GameObject> item in bottomTabBarDic)
            {
                // Tabs of this type stay visible; every other created tab and every separate tab
                // is deactivated.
                if (item.Key == "Fun_Packet") continue;
                item.Value.SetActive(false);
            }
        }

        if (mSeparateTypeDict != null)
        {
            foreach (var pair_ in mSeparateTypeDict)
            {
                pair_.Value.SetActive(false);
            }
        }
    }
}
