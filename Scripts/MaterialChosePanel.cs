/*
 * Lets the player page through candidate material pets and mark up to six of them, then hands the
 * marked list back through a one-shot callback. Show builds eight MaterialPetCell cells, adopts
 * the caller's selection list (or a new one), fills the labels, and loads candidates from
 * PetCageModel using withoutPet and the checkbox state. Onpen and setPage then page that list over
 * the cells. Each cell calls back into HasPet, PetSelectCount, AddPetSelect and RemovePetSelect,
 * which keep the selection and the count and gained-power labels in step. The static CurrPage
 * remembers the page across openings.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;

public class MaterialChosePanel : MonoBehaviour
{
    public UIGrid contentPanel;

    public UILabel pageLabel;
    public SwipeEventHandler bottomSwipeHandler;
    public UILabel tipslbl;

    public UILabel materialLabel;
    public UILabel spiritualPowerLabel;

    /// <summary>
    /// Called at most once: OnSelectMaterial and ClosePanel null it after the call.
    /// </summary>
    private System.Action<List<PetDto>, int> _OnPetSelect;

    private GameObject mPetCellPrefab;
    private Summary _summary;
    private List<MaterialPetCell> _cells;

    private List<PetDto> _petList;
    /// <summary>
    /// The current selection, shared with the cells through HasPet and the add and remove methods.
    /// </summary>
    private List<PetDto> _petSelectList;

    /// <summary>
    /// Kept for reloads when the checkbox changes and for the bonus test in GetSpiritualPower.
    /// </summary>
    private PetDto _withoutPet;

    private int PAGE_COUNT = 8;

    /// <summary>
    /// Static, so it is shared by every instance and survives reopening. It is only written while
    /// the list is unfiltered.
    /// </summary>
    private static int CurrPage = 1;

    public UICheckbox hideMaterialCheckbox;

    public void Show(System.Action<List<PetDto>, int> selectDelegate, List<PetDto> materialPetSelectList, PetDto withoutPet, int page)
    {
        if (mPetCellPrefab == null)
        {
            mPetCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/PetChosePrefab/MaterialPetCellPrefab") as GameObject;
        }

        _withoutPet = withoutPet;
        bottomSwipeHandler.onSwipe = new SwipeEventHandler.OnSwipe(OnSwipe);
        bottomSwipeHandler._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
        bottomSwipeHandler._minDistance = 20;

        _cells = new List<MaterialPetCell>();

        addPet();
        addPet();
        addPet();
        addPet();
        addPet();
        addPet();
        addPet();
        addPet();

        _OnPetSelect = selectDelegate;

        // Held by reference, not copied, so adds and removes here change the list the caller
        // passed in.
        _petSelectList = materialPetSelectList;
        if (_petSelectList == null)
        {
            _petSelectList = new List<PetDto>();
        }

        // Shows the count against the limit of six that MaterialPetCell enforces.
        materialLabel.text = AppUtils.toText(I18nMessagesManager.gettext("材料数量：{}/6"), new object[] { _petSelectList.Count.ToString() });
        spiritualPowerLabel.text = I18nMessagesManager.gettext("获得灵元：") + GetSpiritualPowers();

        _petList = PetCageModel.Instance.getMaterialPets(_withoutPet, hideMaterialCheckbox.isChecked);
        Onpen(page);
    }

    private void Onpen(int page)
    {
        // Example: 19 candidates gives ceil(19/8) = 3 pages. None gives 0 pages, which is labelled
        // 1/1.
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

        // A list as long as the full pet count is treated as unfiltered and reopens at the
        // remembered page. Otherwise the page argument is used, with 0 or out-of-range values
        // falling back to 1.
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
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null", true);
            return;
        }
        GameObject item = NGUITools.AddChild(contentPanel.gameObject, prefab);
        MaterialPetCell cell = item.GetComponent<MaterialPetCell>();
        // The cell needs the panel to read and change the selection when it is clicked.
        cell.parentsView = this;

        // The handler goes on the inner texture cell. MaterialPetCell's Awake creates that cell
        // when the prefab is instantiated by AddChild, so mPetTextureCell is already set here.
        SwipeEventHandler sw = cell.mPetTextureCell.gameObject.AddComponent<SwipeEventHandler>();
        sw._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
        sw._methodName = string.Empty;
        sw._minDistance = 20;
        sw._target = null;
        sw.onSwipe = new SwipeEventHandler.OnSwipe(OnSwipe);

        cell.mPetTextureCell.clear();
        _cells.Add(cell);

        contentPanel.Reposition();
    }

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
            // The range is used as inclusive indices; cells left over on a short last page are
            // cleared by the next loop.
            for (int i = start; i <= end; i++)
            {
                if (j < _cells.Count)
                {
                    // The cell asks HasPet whether to show its selected mark, so marks follow pets
                    // across pages.
                    _cells[j].setData(_petList[i]);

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
    /// No duplicate check here: MaterialPetCell only adds a pet when its mark is off.
    /// </summary>
    public void AddPetSelect(PetDto dto)
    {
        _petSelectList.Add(dto);
        materialLabel.text = AppUtils.toText(I18nMessagesManager.gettext("材料数量：{}/6"), new object[] { _petSelectList.Count.ToString() });
        spiritualPowerLabel.text = I18nMessagesManager.gettext("获得灵元：") + GetSpiritualPowers();
    }

    public void RemovePetSelect(PetDto dto)
    {
        _petSelectList.Remove(dto);
        materialLabel.text = AppUtils.toText(I18nMessagesManager.gettext("材料数量：{}/6"), new object[] { _petSelectList.Count.ToString() });
        spiritualPowerLabel.text = I18nMessagesManager.gettext("获得灵元：") + GetSpiritualPowers();
    }

    public int PetSelectCount()
    {
        return _petSelectList.Count;
    }

    /// <summary>
    /// Compares each element with ==. setData relies on this to restore a pet's mark when a page is
    /// redrawn.
    /// </summary>
    public bool HasPet(PetDto dto)
    {
        PetDto found = _petSelectList.Find(pet => pet == dto);
        return (found != null);
    }

    /// <summary>
    /// Reloads candidates with the new checkbox state and rebuilds the paging with the remembered
    /// static page.
    /// </summary>
    private void OnHideHighMaterial()
    {
        if (!hideMaterialCheckbox.isChecked)
        {
            _petList = PetCageModel.Instance.getMaterialPets(_withoutPet, false);
            Onpen(CurrPage);
        }
        else
        {
            _petList = PetCageModel.Instance.getMaterialPets(_withoutPet, true);
            Onpen(CurrPage);
        }
    }

    /// <summary>
    /// Hands the selection and the current page to the caller once, then closes.
    /// </summary>
    private void OnSelectMaterial()
    {
        if (_OnPetSelect != null)
        {
            _OnPetSelect(_petSelectList, _summary.getCurrentPage());
            _OnPetSelect = null;
        }
        ProxyChosePet.CloseMaterial();
    }

    public void ClosePanel()
    {
        if (_OnPetSelect != null)
        {
            // Cancelling empties the selection before reporting it, so the caller receives an
            // empty list. Because the list may be the one the caller passed to Show, that list is
            // emptied too.
            _petSelectList.Clear();
            _OnPetSelect(_petSelectList, _summary.getCurrentPage());
            _OnPetSelect = null;
        }
        ProxyChosePet.CloseMaterial();
    }

    /// <summary>
    /// Sums the power of every selected pet; an empty selection gives 0.
    /// </summary>
    private long GetSpiritualPowers()
    {
        long sum = 0;
        for (int i = 0; i < _petSelectList.Count; i++)
        {
            sum += GetSpiritualPower(_petSelectList[i]);
        }
        return sum;
    }

    private long GetSpiritualPower(PetDto dto)
    {
        // For variety 1, the value is the pet's own spiritualPower plus the initSpiritualPower of
        // the first GodsConfig entry matching both petId and cultivationId. Other pets give their
        // pet's initSpiritualPower.
        if (dto.pet.variety == 1)
        {
            long sum = dto.spiritualPower;
            List<GodsConfig> gConfigList = DataCache.getArrayByCls<GodsConfig>();
            if (gConfigList != null)
            {
                foreach (GodsConfig gConfig in gConfigList)
                {
                    if (gConfig.petId == dto.petId && gConfig.cultivationId == dto.cultivationId)
                    {
                        sum += gConfig.initSpiritualPower;
                        break;
                    }
                }
            }

            // When the material shares withoutPet's petId, sum times the base factor is added. The
            // factor is cast to long first, so any fraction is dropped. With a factor of 2, a sum
            // of 100 becomes 300.
            if (_withoutPet.petId == dto.petId)
            {
                sum += sum * (long)AppUtils.getBaseFactor(1399, 0);
            }
            return sum;
        }
        else
        {
            return dto.pet.initSpiritualPower;
        }
    }
}
