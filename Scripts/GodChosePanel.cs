/*
 * Pages a pet list through up to eight reusable cells and reports the chosen pet back through a
 * one-shot callback. Show loads the cell prefab, wires swipe paging on the bottom strip and on
 * every cell, builds the cells and stores the callback. The list itself is filled by
 * OnHideLowerGod, which takes either the filtered or the full set from PetCageModel and calls
 * Onpen. Onpen rebuilds the paging summary and picks a start page, and setPage fills the cells for
 * that page. The static CurrPage is shared by all instances and keeps the last page across
 * openings.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;

public class GodChosePanel : MonoBehaviour
{
    public UIGrid contentPanel;

    public UILabel pageLabel;
    public SwipeEventHandler bottomSwipeHandler;
    public UILabel tipslbl;

    /// <summary>
    /// Invoked at most once: OnPetClick and ClosePanel null it after calling, so a later click or
    /// close reports nothing.
    /// </summary>
    private System.Action<PetDto, int> _OnPetSelect;

    private GameObject mPetCellPrefab;
    private Summary _summary;
    private List<PetTextureCell> _cells;

    private List<PetDto> _petList;

    /// <summary>
    /// setPage fills at most _cells.Count items per page, so the eight cells built in Show hold
    /// exactly one page of eight.
    /// </summary>
    private int PAGE_COUNT = 8;
    /// <summary>
    /// Static, so the page survives closing and reopening and is shared by every instance. It is
    /// only written while the list is unfiltered, meaning its count equals the full pet count.
    /// </summary>
    private static int CurrPage = 1;

    public UICheckbox hideGodCheckbox;

    private PetDto _currPet;

    public void Show(System.Action<PetDto, int> selectDelegate, PetDto currPet, int page)
    {
        // The prefab is loaded once per instance and reused by every later Show.
        if (mPetCellPrefab == null)
        {
            mPetCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellPrefab") as GameObject;
        }
        _currPet = currPet;
        bottomSwipeHandler.onSwipe = new SwipeEventHandler.OnSwipe(OnSwipe);
        bottomSwipeHandler._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
        bottomSwipeHandler._minDistance = 20;

        _cells = new List<PetTextureCell>();

        // One cell per slot of a page; each cell also gets its own swipe handler, so swiping over
        // a cell pages as well.
        addPet();
        addPet();
        addPet();
        addPet();
        addPet();
        addPet();
        addPet();
        addPet();

        _OnPetSelect = selectDelegate;
    }

    private void Onpen(int page)
    {
        // Example: 19 pets gives ceil(19/8) = 3 pages. An empty list gives 0 pages, which the
        // label below shows as 1/1.
        int totalPage = (int)System.Math.Ceiling(_petList.Count / (float)PAGE_COUNT);
        _summary = Summary.create(_petList.Count, totalPage, 1, PAGE_COUNT);
        _summary.setCurrentPage(1);
        if (_summary.getTotalPage() == 0)
        {
            pageLabel.text = _summary.getCurrentPage() + "/1";
        }
        else
        {
            pageLabel.text = _summary.getCurrentPage() + "/" + _summary.getTotalPage();
        }

        // Equal counts mean the list is the unfiltered set, so the remembered static page is used.
        // A filtered list starts from the page argument instead, and 0 or an out-of-range value
        // falls back to 1.
        if (_petList.Count == PetCageModel.Instance.GetPetsCount())
        {
            if (CurrPage < 1 || CurrPage > _summary.getTotalPage())
            {
                CurrPage = 1;
            }

            setPage(CurrPage);
        }
        else
        {
            if (page != 0)
            {
                if (page < 1 || page > _summary.getTotalPage())
                {
                    page = 1;
                }
            }
            else
            {
                page = 1;
            }
            setPage(page);
        }
    }

    private void addPet()
    {
        GameObject prefab = mPetCellPrefab;
        // Without the prefab no cell is created, so pages show fewer items than PAGE_COUNT.
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null", true);
            return;
        }
        GameObject item = NGUITools.AddChild(contentPanel.gameObject, prefab);
        PetTextureCell cell = item.GetComponent<PetTextureCell>();

        SwipeEventHandler sw = item.AddComponent<SwipeEventHandler>();
        sw._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
        sw._methodName = string.Empty;
        sw._minDistance = 20;
        sw._target = null;
        sw.onSwipe = new SwipeEventHandler.OnSwipe(OnSwipe);

        cell.clear();
        _cells.Add(cell);

        contentPanel.Reposition();
    }

    /// <summary>
    /// A left swipe moves forward and a right swipe moves back. setPage ignores a result outside
    /// 1..total, so swiping past either end does nothing.
    /// </summary>
    private void OnSwipe(SwipeEventHandler.SwipeDirection direction)
    {
        switch (direction)
        {
            case SwipeEventHandler.SwipeDirection.Left:
                setPage(_summary.getCurrentPage() + 1);
                break;
            case SwipeEventHandler.SwipeDirection.Right:
                setPage(_summary.getCurrentPage() - 1);
                break;
            default:
                break;
        }
    }

    private void setPage(int page)
    {
        // Out-of-range pages are ignored, except that an empty list clears every cell.
        if (page >= 1 && page <= _summary.getTotalPage())
        {
            if (_petList.Count == PetCageModel.Instance.GetPetsCount())
            {
                CurrPage = page;
            }
            _summary.setCurrentPage(page);
            pageLabel.text = _summary.getCurrentPage() + "/" + _summary.getTotalPage();
            Range range = _summary.getRange();
            int start = (int)range.start;
            int end = (int)range.end;
            int j = 0;
            // The range is read as inclusive item indices. If page 3 of 19 pets yields 16..18,
            // cells 0-2 get items 16-18 and the loop below clears cells 3-7.
            for (int i = start; i <= end; i++)
            {
                if (j < _cells.Count)
                {
                    // The cell is highlighted when its pet has the same id as the current pet
                    // passed to Show.
                    _cells[j].setData(_petList[i], OnPetClick, (_currPet != null && _petList[i].id == _currPet.id), false);

                    j++;
                }
            }
            for (; j < _cells.Count; j++)
            {
                _cells[j].clear();
            }

            contentPanel.Reposition();
        }
        else if (_summary.getTotalPage() == 0)
        {
            for (int i = 0; i < _cells.Count; i++)
            {
                _cells[i].clear();
            }
        }
    }

    /// <summary>
    /// The checkbox picks which set getGodsWithoutMaxLv returns. Either way, the page is rebuilt
    /// with the remembered static page as the requested page.
    /// </summary>
    private void OnHideLowerGod()
    {
        if (!hideGodCheckbox.isChecked)
        {
            _petList = PetCageModel.Instance.getGodsWithoutMaxLv(false);
            Onpen(CurrPage);
        }
        else
        {
            _petList = PetCageModel.Instance.getGodsWithoutMaxLv(true);
            Onpen(CurrPage);
        }
    }

    /// <summary>
    /// Reports the pet together with the current page so the caller can reopen at that page, then
    /// closes the panel.
    /// </summary>
    public void OnPetClick(PetDto dto)
    {
        if (_OnPetSelect != null)
        {
            _OnPetSelect(dto, _summary.getCurrentPage());
            _OnPetSelect = null;
        }
        ProxyChosePet.CloseGod();
    }

    /// <summary>
    /// Closing without a choice reports null as the pet, along with the current page.
    /// </summary>
    public void ClosePanel()
    {
        if (_OnPetSelect != null)
        {
            _OnPetSelect(null, _summary.getCurrentPage());
            _OnPetSelect = null;
        }
        ProxyChosePet.CloseGod();
    }
}
