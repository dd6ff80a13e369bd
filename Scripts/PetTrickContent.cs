/*
 * Shows the current pet's tricks in a row of TrickItem slots, with a pet portrait that can be
 * clicked to switch pets. Start builds the portrait once, wipes every slot, then refills them from
 * the pet's trick id and grade lists. Clicking a slot runs SetTrickItem, which moves the selection
 * highlight and updates the name and description labels. Picking a different pet writes it to
 * PetCageModel.CurrPet and runs Start again to redraw.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.player.data;
using cn.gecko.broadcast;
using System;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.pet.dto;
public class PetTrickContent : BaseTabContentView
{
    public TrickItem[] TrickItemArray;
    public PetTextureCell petTextureCell;
    public UILabel petNameLbl;
    public UILabel petLVLbl;
    public UILabel trickNameLbl;
    public UILabel trickExplainLal;
    public GameObject PetFaceTarget;
    PetDto petDto;
    TrickItem trickItem;
    GameObject prefab;
    GameObject textureCell;

    void Awake()
    {
        prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellPrefab") as GameObject;
    }
    void Start()
    {
        // The guard keeps Start, which OnPetSelectCallBack calls again, from adding a second
        // portrait.
        if (textureCell == null)
        {
            textureCell = NGUITools.AddChild(PetFaceTarget, prefab);
            if (textureCell != null)
            {
                petTextureCell = textureCell.GetComponent<PetTextureCell>();
                // Clicking the portrait sends OnClickPetFace to this object.
                UIButtonMessage i = textureCell.AddComponent<UIButtonMessage>();
                i.functionName = "OnClickPetFace";
                i.target = gameObject;
            }
        }
      

        ClearData();
        petDto = PetCageModel.Instance.CurrPet;
        petNameLbl.text = AppUtils.createColorText(petDto.name, AppUtils.GetColorByPetQuality(petDto));
        petLVLbl.text = "Lv " + petDto.grade;
        UpDateView();
    }

    private void ClearData()
    {
        trickNameLbl.text = string.Empty;
        trickExplainLal.text = string.Empty;
        for (int i = 0; i < TrickItemArray.Length; i++)
        {
            TrickItemArray[i].SetTrickNull();
        }
    }

    void UpDateView()
    {
        if (petTextureCell != null)
        {
            petTextureCell.setData(petDto);
            petTextureCell.SetSelect(true);
        }

        // trickGrade is read as a list parallel to trickId; a missing grade counts as 0. Ids with
        // no Trick data, or beyond the number of slots, are skipped.
        if (petDto.pet.trickId.Count > 0)
        {
            for (int i = 0, imax = petDto.pet.trickId.Count; i < imax; i++)
            {
                Trick trick = DataCache.getDtoByCls<Trick>(petDto.pet.trickId[i]);
                int trickGrade = 0;
                if (i < petDto.pet.trickGrade.Count) 
                {
                    trickGrade =  petDto.pet.trickGrade[i];
                }
                if (trick != null && i < TrickItemArray.Length && TrickItemArray[i] != null)
                {
                    // The collider is what makes the slot clickable; TrickItem.ClearItemData
                    // removes it again.
                    NGUITools.AddWidgetCollider(TrickItemArray[i].gameObject);
                    TrickItemArray[i].SetSprite(trick ,trickGrade, SetTrickItem);
                }
            }
        }
        // The first slot is selected by default. This assumes TrickItemArray has at least one
        // element.
        if (TrickItemArray[0].GetTrick() != null)
        {
            trickItem = TrickItemArray[0];
            TrickItemArray[0].SetSelect(true);
            SetTrickExplainLbl(TrickItemArray[0].GetTrick() ,TrickItemArray[0].GetGrade());
        }
    }

    private void ClearTrickItem()
    {
        for (int i = 0; i < TrickItemArray.Length; i++)
        {
            TrickItemArray[i].ClearItemData();
        }
    }

    void OnClickPetFace()
    {
        ProxyChosePet.Open(PetCageModel.Instance.getPets(), OnPetSelectCallBack, true);
    }

    void OnPetSelectCallBack(PetDto petDto, int page)
    {
        if (petDto != null)
        {
            PetCageModel.Instance.CurrPet = petDto;
            Start();
        }
    }

    public void SetTrickItem(TrickItem _trickItem)
    {
        // Deselects the previous slot first, so only one slot is highlighted at a time.
        if (trickItem != null)
        {
            trickItem.SetSelect(false);
        }
        trickItem = _trickItem;
        if (trickItem != null)
        {
            trickItem.SetSelect(true);
            SetTrickExplainLbl(trickItem.GetTrick() ,trickItem.GetGrade());
        }
    }

    public void SetTrickExplainLbl(Trick _trick, int trickGrade)
    {
        if (_trick == null)
        {
            trickNameLbl.text = string.Empty;
            trickExplainLal.text = string.Empty;
            return;
        }
        // The name is wrapped in an NGUI color tag, and the level is appended only when the grade
        // is above 0.
        trickNameLbl.text = "[f8c460]" + _trick.name + "[-] ";
        if (trickGrade > 0)
        {
            trickNameLbl.text += "Lv" + trickGrade;
        }
        trickExplainLal.text = _trick.description;
    }

    void OnShowHelp()
    {
        AppUtils.ShowHelpWindow(14, 0);
    }

}
