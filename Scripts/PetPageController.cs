using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The pet grid of the handbook: when the handbook picks a race, the pets of that race are laid
/// out as PetHandBookItem cells (met, owned and new marks from the illustration model). A race
/// change first raises onPetReset; a click on a pet, or the race's first pet the player can
/// summon when it is laid out, raises onPetItemSelected with its id.
/// </summary>
public class PetPageController : MonoBehaviour
{
    private const string ITEM_NAME = "Prefabs/Module/MainView/TabView/TabPetHandBookContent/PetHandBookInfoContent/PetHandBookItem";

    public delegate void OnPetReset();

    public PetHandBookItem.OnPetItemSelected onPetItemSelected;
    public OnPetReset onPetReset;

    public UIGrid petGrid;

    private GameObject mItemPrefab;
    private List<PetHandBookItem> mItems = new List<PetHandBookItem>();

    void Awake()
    {
        mItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(ITEM_NAME) as GameObject;
        PetHandBookController.onRaceChanged += OnRaceChanged;
    }

    void OnDestroy()
    {
        PetHandBookController.onRaceChanged -= OnRaceChanged;
    }

    private void OnRaceChanged(int raceId_)
    {
        if (onPetReset != null)
        {
            onPetReset();
        }

        List<com.obrevel.xy.modules.pet.data.Pet> pets = DataCache.getArrayByClsWithoutSort<com.obrevel.xy.modules.pet.data.Pet>()
            .FindAll(p => p.raceId == raceId_);
        pets.Sort((a, b) => a.id.CompareTo(b.id));

        IllustrationModel model = IllustrationManager.Instance.GetIllustrationModel();
        int i = 0;
        for (; i < pets.Count; i++)
        {
            PetHandBookItem item = GetItem(i);
            if (item == null)
            {
                break;
            }
            int petId = pets[i].id;
            item.PetId = petId;
            item.HasMet = model.petHasMet(petId);
            item.HasOwned = model.hasPet(petId);
            item.IsNew = model.IsNewPet(raceId_, petId);
            item.onPetItemSelected = OnItemSelected;
            NGUITools.SetActive(item.gameObject, true);
            item.UpdateView();
        }
        for (; i < mItems.Count; i++)
        {
            NGUITools.SetActive(mItems[i].gameObject, false);
        }
        petGrid.repositionNow = true;
        // The race shows its first pet the player can summon, as its click would (the handbook's guide points at
        // the summon button).
        int summonable = pets.FindIndex(p => p.callOfPropId > 0 && model.hasPet(p.id));
        if (summonable >= 0)
        {
            OnItemSelected(pets[summonable].id);
        }
    }

    private PetHandBookItem GetItem(int index)
    {
        if (index < mItems.Count)
        {
            return mItems[index];
        }
        if (mItemPrefab == null)
        {
            GameDebuger.Log("prefab == null", true);
            return null;
        }
        GameObject go = NGUITools.AddChild(petGrid.gameObject, mItemPrefab);
        PetHandBookItem item = go.GetComponent<PetHandBookItem>();
        mItems.Add(item);
        return item;
    }

    private void OnItemSelected(int petId_)
    {
        if (onPetItemSelected != null)
        {
            onPetItemSelected(petId_);
        }
    }
}
