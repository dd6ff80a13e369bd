/*
 * Builds and runs a journal screen with two parts: on the left, a list of chapter headers and
 * journal entries filtered by one of three chapter types; on the right, a paged content area
 * filled with text labels or images for the selected entry. The list is rebuilt by
 * ShowJournalWithChapterType when a type button is pressed, when a chapter is opened or folded,
 * and when the view appears; that method groups every Journal record by its Chapter. Selecting an
 * unlocked entry clears the content area and creates one page child per content string. UIPageInfo
 * tags each page with a 1-based number so that drag-centering can keep the page group in sync. The
 * chosen type is kept in the static LastSelectType so the next opening restores it, while folded
 * chapter ids apply only to the type currently shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.player.data;

public class JournalPrefabController : UIViewController
{
    /// <summary>
    /// Static, so it outlives any one controller. A value of 0 means no type has been chosen yet,
    /// and InitJournalItems then falls back to type 1. ShowJournalWithChapterType writes it on
    /// every rebuild, and ResetType clears it.
    /// </summary>
    public static int LastSelectType = 0;

    public UIFont _font;                                    //!字体

    public GameObject _manualListTableParent;               //!目录表单元素
    public UIDraggablePanel _manualListDraggablePanel;      //!目录可滑动面板
    public Transform _manualListCheckGroupTrans;            //!按钮组

    public GameObject _manualContentPanel;                  //!内容面板
    public GameObject _manualContentGridParent;             //!内容体
    public UIScrollBar _manualContentScrollBar;             //!可滑动条
    public UIPageGroup _manualContentPageGroup;             //!页面组
    public UICenterOnChild _manualContentCenterOnChild;     //!对应图片位置

    public GameObject _type1Btn;                            //!类型标签
    public GameObject _type2Btn;                            //!类型标签
    public GameObject _type3Btn;                            //!类型标签

    private Transform mCachedTrans; //!缓存mTransform

    /// <summary>
    /// Only the first selection after creation scrolls the list toward the selected row; later
    /// selections leave the scroll where the player put it.
    /// </summary>
    private bool mFirstOpen = true;     //!第一次打开时自动刷一次ui元素
    private int mJournalItemCount;      //!内部journal item数量
    /// <summary>
    /// Starts at -1 so the first unforced ShowJournalWithChapterType call never matches it and
    /// always builds the list.
    /// </summary>
    private int _currentChapterType = -1;   //!当前选择的类型
    /// <summary>
    /// List-row templates spawned once in InitPrefab and cloned for every chapter and entry row;
    /// the references are dropped in OnDestroy.
    /// </summary>
    private GameObject mJourmalItemPrefab;
    private GameObject mChapterItemPrefab;

    /// <summary>
    /// Ids of chapters the player has folded. The list is recreated on each appear and cleared on
    /// each type switch, but kept across forced rebuilds so folds persist while other chapters are
    /// toggled.
    /// </summary>
    private List<int> _closeChapterIdList;  //!已经关闭章节的id列表

    /// <summary>
    /// Makes the next opening of the journal start on type 1 again.
    /// </summary>
    public static void ResetType()
    {
        LastSelectType = 0;
    }


    /// <summary>
    /// The list builder clones rows from the prefabs loaded here, so InitPrefab has to run before
    /// InitJournalItems.
    /// </summary>
    protected override void Init()
    {
        base.Init();
        this.mCachedTrans = base.transform;
        InitPrefab();
    }

    /// <summary>
    /// Drops the template references first, so that the unused-asset unload and the collection that
    /// follow can free them along with the view.
    /// </summary>
    void OnDestroy()
    {
        mJourmalItemPrefab = null;
        mChapterItemPrefab = null;
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }

    /// <summary>
    /// Rebuilds the list for the last chosen type on each appearance, but only if that type differs
    /// from _currentChapterType, because the call is not forced.
    /// </summary>
    protected override void ViewWillAppear(bool animated_)
    {
        base.ViewWillAppear(animated_);
        InitJournalItems();
    }

    void InitPrefab()
    {
        mJourmalItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/Journal/JournalItem") as GameObject;
        mChapterItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/Journal/ChapterItem") as GameObject;
    }

    void InitJournalItems()
    {
        // A fresh list on every appear means chapters folded during an earlier visit start open
        // again.
        this._closeChapterIdList = new List<int>();
        if (JournalPrefabController.LastSelectType == 0)
        {
            ShowJournalWithChapterType(1);
        }
        else
        {
            ShowJournalWithChapterType(JournalPrefabController.LastSelectType);
        }   
    }

    /// <summary>
    /// Callback from an unlocked JournalItem. The replay and selected_ flags are handled
    /// independently: a replay first starts the entry's story through its plotId, and then, if the
    /// entry is selected, the content area is rebuilt for id_.
    /// </summary>
    void OnJournalItemSelected( int id_ , int index_, bool selected_ , bool replay)
    {
        if (replay)
        {
            Journal journal = DataCache.getDtoByCls<Journal>(id_);
            SceneStoryManager.Instance.ReplayStory(journal.plotId);
        }
        if (selected_)
        {
            UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("新手引导"), I18nMessagesManager.gettext("点击山河志界面左侧任意的问题"));
            if (mFirstOpen)
            {
                mFirstOpen = false;
                // The scroll offset uses 34 units per row, which matches the row collider height,
                // plus 2. For example, index_ 3 gives (3-1)*34+2 = 70.
                float posY = (index_ - 1) * 34 + 2;
                _manualListDraggablePanel.MoveRelative(new Vector3(0, posY, 0));
            }
            // ClearContent must run before CreateContent so that old pages and page-group entries
            // are gone before the new ones are added.
            if (_manualContentGridParent == null) return;
            ClearContent();
            CreateContent(id_);
        }
    }

    /// <summary>
    /// 当章节点开
    /// </summary>
    /// <param name="chapterId"></param>
    /// <param name="opened"></param>
    void OnChapterItemSelected(int chapterId,bool opened)
    {
        // Keeps _closeChapterIdList free of duplicates: opening removes the id, and folding adds
        // it only once. The current type is then rebuilt with forceUpdate, so both the fold list
        // and the shown content survive the rebuild.
        if (opened)
        {
            if (_closeChapterIdList.Contains(chapterId))
            {
                _closeChapterIdList.Remove(chapterId);
            }
        }
        else
        {
            if (!_closeChapterIdList.Contains(chapterId))
            {
                _closeChapterIdList.Add(chapterId);
            }
        }
        ShowJournalWithChapterType(_currentChapterType, true);
    }

    /// <summary>
    /// Destroys page children back to front with DestroyImmediate, so they are gone before
    /// CreateContent adds new ones in the same frame. It then empties the page group, detaches the
    /// drag callback, scrolls to the top, and puts the content panel's clip rectangle and position
    /// back to fixed values.
    /// </summary>
    void ClearContent()
    {
        UIPageInfo[] pageInfo = _manualContentGridParent.GetComponentsInChildren<UIPageInfo>();
        for (int i = pageInfo.Length - 1; i >= 0; i--)
        {
            DestroyImmediate(pageInfo[i].gameObject);
        }
        _manualContentPageGroup.ClearPage();
        // CreateContent attaches OnDragFinished again once the new pages exist.
        _manualContentCenterOnChild.onFinished = null;
        _manualContentScrollBar.scrollValue = 0;
        UIPanel uiPanel = _manualContentPanel.GetComponent<UIPanel>();
        Vector4 clipRange = uiPanel.clipRange;
        clipRange.x = 0;
        clipRange.y = 10;
        clipRange.z = 486;
        clipRange.w = 275;
        uiPanel.clipRange = clipRange;
        Vector3 localPos = _manualContentPanel.transform.localPosition;
        localPos.x = 0;
        localPos.y = 0;
        _manualContentPanel.transform.localPosition = localPos;
    }

    /// <summary>
    /// Turns each content string of the journal into one page. A string containing .jpg is loaded
    /// as an image from the GameManual folder; any other string, or one whose image fails to load,
    /// is shown as a text label.
    /// </summary>
    void CreateContent(int id_)
    {
        Journal journal = DataCache.getDtoByCls<Journal>(id_);
        if (journal == null) return;
        List<string> contentList = journal.content;
        if (contentList != null)
        {
            int index = -1;
            for (int i = 0, len = contentList.Count; i < len; i++ )
            {
                string content = contentList[i];
                // LastIndexOf finds the final .jpg, and the text before it becomes the asset name.
                // For example, "map.jpg" loads ArtResources/Images/GameManual/map.
                index = content.LastIndexOf(".jpg");
                if (index != -1)
                {
                    string jpgAssetName = content.Substring(0, index);
                    //GameManual
                    Texture2D texture2D = ResourceLoader.Load(string.Format("ArtResources/Images/GameManual/{0}", jpgAssetName), "jpg") as Texture2D;
                    if (texture2D != null)
                    {
                        GameObject pageGo = NGUITools.AddChild(_manualContentGridParent);
                        // Each page is named after its 1-based position padded to ten digits, so
                        // the third string becomes 0000000003. The grid's sort by name therefore
                        // keeps the content order.
                        pageGo.name = (i + 1).ToString().PadLeft(10, '0');
                        UITexture pageTexture = NGUITools.AddWidget<UITexture>(pageGo);
                        Transform trans = pageTexture.cachedTransform;
                        pageTexture.shader = Shader.Find("Unlit/Transparent Colored");
                        pageTexture.mainTexture = texture2D;
                        // The image is drawn 370 units wide at its own pixel height.
                        trans.localScale = new Vector3(370, texture2D.height, 1);
                        UIPageInfo pageInfo = pageGo.AddComponent<UIPageInfo>();
                        // The stored page number is 1-based; OnDragFinished subtracts 1 to get the
                        // page group's index.
                        pageInfo.page = i + 1;
                        _manualContentPageGroup.AddPage();
                        // Skips the label branch. A failed image load falls through to it and
                        // shows the raw string as text.
                        continue;
                    }
                }
                //文字
                GameObject go = NGUITools.AddChild(_manualContentGridParent);
                go.name = (i + 1).ToString().PadLeft(10, '0');
                UILabel lbl = NGUITools.AddWidget<UILabel>(go);
                lbl.font = _font;
                lbl.text = content;
                lbl.lineWidth = 480;
                Transform trans1 = lbl.cachedTransform;
                trans1.localScale = new Vector3(20, 20, 1);
                lbl.pivot = UIWidget.Pivot.Left;
                UIPageInfo pageInfo1 = go.AddComponent<UIPageInfo>();
                pageInfo1.page = i + 1;
                _manualContentPageGroup.AddPage();
            }
            // Attached only after all pages exist. The page group is laid out and page 0 selected
            // before the grid is told to re-sort and reposition. A journal with null content gets
            // none of this.
            _manualContentCenterOnChild.onFinished = OnDragFinished;
            _manualContentPageGroup.RefreshLayout();
            InitSelect();
            UIGrid grid = _manualContentGridParent.GetComponent<UIGrid>();
            grid.sorted = true;
            grid.repositionNow = true;
        }
    }

    void OnCloseButtonClicked()
    {
        ProxyJournalModule.Close();
    }

    void InitSelect()
    {
        _manualContentPageGroup.SetCurrentPage(0);
    }

    /// <summary>
    /// When centering ends, maps the centered child back to its page; for example, page 4 selects
    /// index 3 in the page group. Nothing happens if no child is centered.
    /// </summary>
    void OnDragFinished()
    {
        GameObject centerOnObj = _manualContentCenterOnChild.centeredObject;
        if (centerOnObj == null) return;
        UIPageInfo pageInfo = centerOnObj.GetComponent<UIPageInfo>();
        if (pageInfo == null)
        {
            Debug.LogError("pageInfo == null");
            return;
        }
        _manualContentPageGroup.SetCurrentPage(pageInfo.page-1);
    }

    /// <summary>
    /// The three button handlers pass fixed types 1 to 3. Pressing the type already shown does
    /// nothing, because the call is not forced.
    /// </summary>
    void OnType1Btn()
    {
        ShowJournalWithChapterType(1);
    }

    void OnType2Btn()
    {
        ShowJournalWithChapterType(2);
    }

    void OnType3Btn()
    {
        ShowJournalWithChapterType(3);
    }

    /// <summary>
    /// 设置标签使用的图片
    /// </summary>
    /// <param name="go"></param>
    void SetTypeBtnSign(GameObject go, string spriteName)
    {
        // Changes only the child sprites named Sprite and Background. Passing "11" gives the
        // Background the button_select sprite; any other value gives it button.
        UISprite[] sprites = go.transform.GetComponentsInChildren<UISprite>();
        foreach (UISprite sprite in sprites)
        {
            if (sprite.gameObject.name == "Sprite")
            {
                sprite.spriteName = spriteName;
            }
            if (sprite.gameObject.name == "Background")
            {
                sprite.spriteName = (spriteName=="11")?"button_select":"button";
            }
        }
    }

    /// <summary>
    /// 根据章节类型来显示列表
    /// </summary>
    /// <param name="type">章节分类列表</param>
    void ShowJournalWithChapterType(int type, bool forceUpdate = false)
    {
        // A call for the same type returns early unless forced. An unforced call is a type switch,
        // so the folds are forgotten and the content area is emptied. A forced call, which comes
        // from folding or opening a chapter, keeps both.
        if (_currentChapterType == type && !forceUpdate) return;
        if (!forceUpdate)
        {
            _closeChapterIdList.Clear();//重置已经关闭的章节
            ClearContent();//清除原有的章节数据
        }
        _currentChapterType = type;//保存当前的类型    
        LastSelectType = _currentChapterType;//保存最后选择的类型，用于下次显示
        // All three buttons are reset first, and then the switch marks only the chosen one; a type
        // outside 1 to 3 leaves none marked.
        SetTypeBtnSign(_type1Btn, "1");
        SetTypeBtnSign(_type2Btn, "1");
        SetTypeBtnSign(_type3Btn, "1");
        switch (type)
        {
            case 1:
                SetTypeBtnSign(_type1Btn, "11");
                break;
            case 2:
                SetTypeBtnSign(_type2Btn, "11");
                break;
            case 3:
                SetTypeBtnSign(_type3Btn, "11");
                break;
        }
        Dictionary<int, List<Journal>> chapter2JournalDic = new Dictionary<int, List<Journal>>();
        List<Journal> journalList = new List<Journal>();

        // Groups every cached Journal by its chapter id, dropping those whose Chapter is missing
        // or belongs to another type. Chapters with no matching journals get no row at all.
        List<Journal> tempList = DataCache.getArrayByClsWithoutSort<Journal>();
        for (var i = 0; i < tempList.Count; i++)
        {
            Journal journal = tempList[i];

            Chapter chapter = DataCache.getDtoByCls<Chapter>(journal.chapterId);
            if (chapter == null) continue;
            if (chapter.type != type) continue;

            if (!chapter2JournalDic.ContainsKey(chapter.id))
                chapter2JournalDic.Add(chapter.id, new List<Journal>());
            journalList = chapter2JournalDic[chapter.id];
            journalList.Add(journal);
        }

        // The whole list is torn down and rebuilt on every call, including each fold toggle.
        Utility.removeGameObjectChildren(_manualListTableParent);
        // These two pick which unlocked entry starts checked. firstCheckbox is the first entry for
        // which JournalItem.Exists(journal.index) is false; globalCheckbox is the first unlocked
        // entry of any kind and serves as the fallback.
        UICheckbox firstCheckbox = null;
        UICheckbox globalCheckbox = null;
        foreach (int chapterId in chapter2JournalDic.Keys)
        {
            Chapter chapter = DataCache.getDtoByCls<Chapter>(chapterId);
            GameObject chapterItemGo = Utility.AddChild(_manualListTableParent, mChapterItemPrefab);
            // Chapter rows are named chapter_ plus the padded id, and entry rows append _ plus the
            // padded index, as in chapter_0000000002_0000000005. The table's name sort therefore
            // places each chapter's entries right after its header.
            chapterItemGo.name = "chapter_" + chapter.id.ToString().PadLeft(10, '0');
            ChapterItem chapterItem = chapterItemGo.GetComponent<ChapterItem>();
            chapterItem.ID = chapter.id;
            chapterItem.Title = chapter.name;
            // Each chapter is shown open unless its id is in the fold list.
            if (_closeChapterIdList.Contains(chapter.id))
            {
                chapterItem.Opened = false;
            }
            else
            {
                chapterItem.Opened = true;
            }
            chapterItem.onChapterItemSelected = OnChapterItemSelected;
            // A folded chapter gets a header row but no entry rows.
            if (chapterItem.Opened)
            {
                journalList = chapter2JournalDic[chapterId];
                if (journalList.Count > 0)
                {
                    //若journalItem数据有效，则继续加入journal
                    this.mJournalItemCount = journalList.Count;
                    foreach (Journal journal in journalList)
                    {
                        GameObject journalItemGo = Utility.AddChild(_manualListTableParent, mJourmalItemPrefab);
                        string index = journal.index.ToString();
                        index = index.PadLeft(10, '0');
                        journalItemGo.name = chapterItemGo.name + "_" + index;
                        JournalItem journalItem = journalItemGo.GetComponent<JournalItem>();
                        journalItem.ID = journal.id;
                        journalItem.Index = journal.index;
                        journalItem.Title = journal.title;
                        journalItem.WithPlot = (journal.plotId == 0) ? false : true;
                        // Locked entries are still listed, but they get no selection callback, no
                        // radio group and no added collider.
                        journalItem.UnAvailable = !JournalInfoModel.Instance.isJournalOpen(journal.id);
                        if (!journalItem.UnAvailable)
                        {
                            journalItem.onJournalItemSelected = OnJournalItemSelected;
                            UICheckbox checkBox = journalItemGo.GetComponent<UICheckbox>();
                            // All entries share one radio root, so checking one unchecks the
                            // others, and optionCanBeNone false keeps one checked at all times.
                            checkBox.radioButtonRoot = _manualListCheckGroupTrans;
                            checkBox.startsChecked = false;
                            checkBox.optionCanBeNone = false;
                            if (globalCheckbox == null)
                            {
                                globalCheckbox = checkBox;
                            }
                            if (firstCheckbox == null && !JournalItem.Exists(journal.index))
                            {
                                firstCheckbox = checkBox;
                            }
                            // UIDragPanelContents lets a drag that starts on a row scroll the list
                            // panel; the added collider gives the row a fixed 122 by 34 touch
                            // area.
                            UIDragPanelContents dragItem = journalItemGo.AddComponent<UIDragPanelContents>();
                            BoxCollider collider = NGUITools.AddWidgetCollider(journalItemGo);
                            collider.size = new Vector3(122, 34, 0);
                            collider.center = new Vector3(-7.7f, -3.8f, -1.75f);
                        }
                    }
                }
            }            
        }
        // The list panel's position and clip range are set back to fixed values after each
        // rebuild.
        UIPanel panel = _manualListDraggablePanel.gameObject.GetComponent<UIPanel>();
        panel.transform.localPosition = new Vector3(0f, 0f, -1f);
        panel.clipRange = new Vector4(0f, 0f, 180, 290f);
        UITable uiTable = _manualListTableParent.GetComponent<UITable>();
        uiTable.sorted = true;
        uiTable.repositionNow = true;
        // At most one row is set to start checked; if no entry is unlocked, none is.
        if (firstCheckbox != null)
        {
            firstCheckbox.startsChecked = true;
        }
        else if (globalCheckbox != null)
        {
            globalCheckbox.startsChecked = true;
        }
    }
}
