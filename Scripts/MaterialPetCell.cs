/*
 * One slot of the material picker: an inner PetTextureCell created in Awake, plus a mark showing
 * selection. A click toggles the pet in the parent panel's selection, and adding is refused beyond
 * six pets or for a pet with equipment. The mark is rebuilt from the panel's list whenever the
 * cell is given a pet.
 */
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;

public class MaterialPetCell : MonoBehaviour
{
    public const string petcellPrefab = "Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellPrefab";

    public PetTextureCell mPetTextureCell;
    public UISprite SelectSprite;
    public MaterialChosePanel parentsView;

    private void Awake()
    {
        CreatPetTextureCell();
        SelectSprite.gameObject.SetActive(false);
    }
    private void CreatPetTextureCell()
    {
        // Each cell spawns its own texture cell as a child, which MaterialChosePanel then uses for
        // swipes and clearing.
        GameObject petTextureCell = ResourcePoolManager.Instance.SpawnUIPrefab(petcellPrefab) as GameObject;
        if (petTextureCell == null)
        {
            Debug.LogError("prefab == null");
            return;
        }
        GameObject item = Utility.AddChild(gameObject, petTextureCell, 0, 0, 0);
        mPetTextureCell = item.GetComponent<PetTextureCell>();
    }

    public void setData(PetDto dto)
    {
        // The same cell shows different pets on different pages, so the mark is taken from the
        // panel's list on every redraw.
        bool isSelect = parentsView.HasPet(dto);
        SelectSprite.gameObject.SetActive(isSelect);
        mPetTextureCell.setData(dto, OnPetClick, false, false);
    }

    public void clear()
    {
        SelectSprite.gameObject.SetActive(false);
        mPetTextureCell.clear();
    }

    private void OnPetClick(PetDto dto)
    {
        // The visible mark is treated as this pet's selection state.
        if (SelectSprite.gameObject.activeSelf)
        {
            parentsView.RemovePetSelect(dto);
            SelectSprite.gameObject.SetActive(false);
        }
        else
        {
            // The limit and equipment checks run only when adding; removing is always allowed.
            if (parentsView.PetSelectCount() >= 6)
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("最多只能选择6个材料"));
                return;
            }
            if (dto.equipmentDtos != null && dto.equipmentDtos.Count > 0)
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("不能选择有装备的妖灵"));
                return;
            }
            parentsView.AddPetSelect(dto);
            SelectSprite.gameObject.SetActive(true);
        }
    }
}
