/*
 * Shows a batch of pets one by one in a grid of reusable cells. The first Play builds ten cells
 * from a prefab spawned in Awake. Each Play then fills one cell per showPet call, starting after
 * 0.5 s and repeating every 0.3 s, and shows the close group after the last pet. OnClose clears
 * the cells, which are kept for the next Play, and invokes the caller's callback.
 */
using UnityEngine;

using System.Collections.Generic;

using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;

public class SupperDrawEffectController : MonoBehaviour {

    public UIGrid paneContainer;

    public GameObject closeGroup;

    private GameObject mPetCellPrefab;

    private System.Action  _onSupperEffectDestroy;

    /// <summary>
    /// Null until the first Play builds the cells.
    /// </summary>
    private List<PetTextureCell> _petCells;

    private List<Pet> _pets;

    private int _index;

    void Awake()
    {
        mPetCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellPrefab") as GameObject;
        _petCells = null;
    }

    public void Play(List<Pet> pets, System.Action onSupperEffectDestroy)
    {
        closeGroup.SetActive(false);
        if (_petCells == null)
        {
            _petCells = new List<PetTextureCell>();

            addPet();
            addPet();
            addPet();

            addPet();
            addPet();
            addPet();

            addPet();
            addPet();
            addPet();

            addPet();
            paneContainer.Reposition();
        }

        _pets = pets;
        _onSupperEffectDestroy = onSupperEffectDestroy;

        _index = 0;

        InvokeRepeating("showPet", 0.5f, 0.3f);
    }
    private void addPet()
    {
        GameObject prefab = mPetCellPrefab;
        // Without a prefab, no cell is added and the log is the only trace.
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null", true);
            return;
        }
        GameObject item = NGUITools.AddChild(paneContainer.gameObject, prefab);

        PetTextureCell cell = item.GetComponent<PetTextureCell>();
        cell.clear();

        _petCells.Add(cell);
    }

    void showPet()
    {
        // Cell i shows pet i. With ten pets, the last one appears at 0.5 + 9 × 0.3 = 3.2 s.
        _petCells[_index].setData(PetMixRule.createPetDto(_pets[_index]), null, false, false);
        paneContainer.Reposition();

        _index++;

        if (_index == _pets.Count)
        {
            CancelInvoke("showPet");

            closeGroup.SetActive(true);
        }
    }
	
    void OnClose()
    {
        for (int i = 0; i < _petCells.Count; i++)
        {
            _petCells[i].clear();
        }


        if (_onSupperEffectDestroy != null)
            _onSupperEffectDestroy();

    }
}
