/*
 * Lets the player pick one of their pets from a paged grid of five reused cells, and reports the
 * chosen pet id through onSelect or a cancel through onCancel. Awake wires the cancel collider,
 * loads the cell prefab, fetches and sorts the pet list, and works out the page count. Start then
 * creates the cell pool and draws page 1, so the prefab must already be loaded when Start runs.
 * Horizontal swipes on any cell, or the two button handlers, move mCurPage within 1..mMaxPage and
 * refill the same cells with another slice of the sorted list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChatPetSelector : MonoBehaviour
{
    /// <summary>
    /// Raised with the id of the pet whose cell was clicked; the caller assigns the handler.
    /// </summary>
    public delegate void OnSelect(string playerPetId);
    public delegate void OnCancel();

    /// <summary>
    /// Size of the cell pool and of each page slice; a page begins at index (page - 1) * 5.
    /// </summary>
    public const int PetCountPerPage = 5;

    public OnSelect onSelect;
    public OnCancel onCancel;

    public GameObject parentGridObject;
    public UILabel pageLabel;
    public GameObject cancelCollider;

    int mCurPage;
    int mMaxPage;
    int mPetCount;
    bool mJustOnePage;
    GameObject mPetTextureCellPrefab;
    GameObject[] mControls;
    List<com.obrevel.xy.modules.pet.dto.PetDto> mPetModel;

    void Awake()
    {
        RegisterEventListener();
        LoadThePrefabs();
        InitializeModelAndSort();
        InitializePageInfo();
    }

    void Start()
    {
        PreCreateItems();
        Refresh();
    }

    private void RegisterEventListener()
    {
        UIEventListener cancelColliderEventListener = UIEventListener.Get(cancelCollider);
        cancelColliderEventListener.onClick = OnCancelClicked;
    }

    private void InitializeModelAndSort()
    {
        mPetModel = PetCageModel.Instance.getPets();
        mPetModel.Sort(SortPetModel);
    }

    /// <summary>
    /// Comparison for List.Sort. Pets in the battle line come first, then bench pets, then all
    /// others ordered by higher level and then higher grade. Ties return 0, and List.Sort keeps no
    /// order among equal pets. For example, an unlisted level 30 pet against an unlisted level 25
    /// pet gives -1, so the level 30 pet is placed first.
    /// </summary>
    static int SortPetModel(com.obrevel.xy.modules.pet.dto.PetDto first, com.obrevel.xy.modules.pet.dto.PetDto second)
    {
        bool isFirstInBattleLine = PlayerModel.Instance.isPetInBattleLineFirst(first.id);
        bool isFirstInBattleLineBench = PlayerModel.Instance.isPetInBattleLineBench(first.id);

        // Both pets are tested with isPetInBattleLineFirst, so the two sides of the comparison are
        // symmetric.
        bool isSecondInBattleLineFirst = PlayerModel.Instance.isPetInBattleLineFirst(second.id);
        bool isSecondInBattleLineBench = PlayerModel.Instance.isPetInBattleLineBench(second.id);

        if ((isFirstInBattleLine || isFirstInBattleLineBench) && (isSecondInBattleLineFirst || isSecondInBattleLineBench))
        {
            // When both are lined up, a battle-line pet comes before a bench pet, and two pets in
            // the same place give 0.
            if (isFirstInBattleLine == isSecondInBattleLineFirst) return 0;
            if (isFirstInBattleLine) return -1; else return 1;
        }
        else if (isFirstInBattleLine || isFirstInBattleLineBench) return -1;
        else if (isSecondInBattleLineFirst || isSecondInBattleLineBench) return 1;
        else if (first.level > second.level) return -1;
        else if (first.level < second.level) return 1;
        else if (first.grade > second.grade) return -1;
        else if (first.grade < second.grade) return 1;

        return 0;
    }

    private void InitializePageInfo()
    {
        PetCageModel petcageModel = PetCageModel.Instance;
        mPetCount = petcageModel.GetPetsCount();

        // handle the special case when mPetCount<=5
        mJustOnePage = (mPetCount <= PetCountPerPage);
        // Hides the page label, without removing it, when every pet fits on one page.
        pageLabel.alpha = mJustOnePage ? 0.0f : 1.0f;

        mCurPage = 1;
        if (mPetCount == 0)
        {
            // With no pets, the page count is forced to 1 so DrawPage still has a valid page and
            // simply hides every cell.
            mMaxPage = 1;
            Debug.LogError("the petcount is zero. panic.");
            return;
        }

        // Rounds up so a partial last page counts: 12 pets give ceil(2.4) = 3 pages.
        mMaxPage = Mathf.CeilToInt((float)mPetCount / PetCountPerPage);
    }

    private void PreCreateItems()
    {
        // Cells are made once and reused for every page. Each gets a horizontal-only swipe handler
        // that calls OnPageSwipe, and starts hidden until DrawPage fills it.
        mControls = new GameObject[PetCountPerPage];
        for (int i = 0; i < PetCountPerPage; ++i)
        {
            mControls[i] = Utility.AddChild(parentGridObject, mPetTextureCellPrefab, 0, 0, 0);
            SwipeEventHandler swipeHandler = mControls[i].AddComponent<SwipeEventHandler>();
            swipeHandler.onSwipe = OnPageSwipe;
            swipeHandler._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
            mControls[i].SetActive(false);
        }
    }

    private void Refresh()
    {
        DrawPage(mCurPage);
    }

    private void DrawPage(int curPage)
    {
        int beginIndex = (curPage - 1) * PetCountPerPage;
        // Number of pets left from beginIndex, capped at five. With 12 pets, page 3 begins at
        // index 10, draws 2 cells and hides cells 2 to 4.
        int countToDraw = Mathf.Min(mPetCount - beginIndex, PetCountPerPage);
        for (int i = 0; i < countToDraw; ++i)
        {
            GameObject go = mControls[i];
            go.SetActive(true);
            PetTextureCell cell = go.GetComponent<PetTextureCell>();
            cell.setDataIgnoreIntimateWithOnClick(mPetModel[beginIndex + i], OnSelectedFromControls);
        }
        for (int j = countToDraw; j < PetCountPerPage; ++j)
        {
            mControls[j].SetActive(false);
        }

        pageLabel.text = string.Format("{0} / {1}", curPage, mMaxPage);
        UIGrid grid = parentGridObject.GetComponent<UIGrid>();
        grid.repositionNow = true;
    }

    private void LoadThePrefabs()
    {
        mPetTextureCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellPrefab") as GameObject;
    }

    void OnSelectedFromControls(com.obrevel.xy.modules.pet.dto.PetDto dto)
    {
        RaiseSelect(dto.id);
    }

    private void OnCancelClicked(GameObject go)
    {
        RaiseCancel();
    }

    private void OnPageSwipe(SwipeEventHandler.SwipeDirection direction)
    {
        // A left swipe moves forward a page and a right swipe moves back. At either end the swipe
        // is ignored and nothing is redrawn.
        if (direction == SwipeEventHandler.SwipeDirection.Left)
        {
            if (mCurPage + 1 > mMaxPage) return;
            mCurPage++;
            Refresh();
        }
        else if (direction == SwipeEventHandler.SwipeDirection.Right)
        {
            if (mCurPage - 1 < 1) return;
            mCurPage--;
            Refresh();
        }
    }

    void RaiseSelect(string playerPetId)
    {
        if (onSelect != null)
        {
            onSelect(playerPetId);
        }
    }

    void RaiseCancel()
    {
        if (onCancel != null)
        {
            onCancel();
        }
    }

    /// <summary>
    /// Steps back a page by reusing the right-swipe path, so the same bounds check applies.
    /// </summary>
    private void OnLhsBtn()
    {
        OnPageSwipe(SwipeEventHandler.SwipeDirection.Right);
    }

    private void OnRhsBtn()
    {
        OnPageSwipe(SwipeEventHandler.SwipeDirection.Left);
    }
}
