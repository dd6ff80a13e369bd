/*
 * Opens three pet selection panels: a general pet list, a god pet picker and a multi-pet material
 * picker. Each has its own prefab and forwards the caller's selection callback. Only the general
 * panel is kept in a static field, so SetPetMixSelectTips can reach it while it is open.
 */
using com.obrevel.xy.modules.pet.dto;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 灵兽选择界面
/// </summary>
public class ProxyChosePet
{
    private const string NAME = "Prefabs/Module/PetChosePrefab/PetChosePanel";
    private const string NAME_GOD = "Prefabs/Module/PetChosePrefab/GodChosePanel";
    private const string NAME_MATERIAL = "Prefabs/Module/PetChosePrefab/MaterialChosePanel";

    /// <summary>
    /// Set by Open and cleared by Close; while it is null, SetPetMixSelectTips does nothing.
    /// </summary>
    private static PetChosePanel petChosePanel;

    /// <summary>
    /// The page and tip arguments go straight to PetChosePanel.Show, with defaults of an empty tip,
    /// page 0 and no skill tip mark.
    /// </summary>
    public static void Open(List<PetDto> petDtoList, Action<PetDto, int> selectDelegate, bool isShowCheckGroup, string tips = "", int page = 0, bool showSkillTipMark = false)
    {
        GameObject gameObject = ModuleManager.Instance.OpenModule(NAME);
        petChosePanel = gameObject.GetComponent<PetChosePanel>();
        petChosePanel.Show(petDtoList, selectDelegate, isShowCheckGroup, tips, page, showSkillTipMark);

    }
    public static void SetPetMixSelectTips(PetDto petDto)
    {
        if (petChosePanel != null)
        {
            petChosePanel.SetPetMixSelectTips(petDto);
        }
    }
    public static void Close()
    {
        ModuleManager.Instance.CloseModule(NAME);
        // Cleared after closing so that later tip updates are ignored.
        petChosePanel = null;
    }

    // 女娲
    public static void OpenGod(Action<PetDto, int> selectDelegate, PetDto currPet, int page = 0)
    {
        GameObject gameObject = ModuleManager.Instance.OpenModule(NAME_GOD);
        GodChosePanel godChosePanel = gameObject.GetComponent<GodChosePanel>();
        godChosePanel.Show(selectDelegate, currPet, page);

    }
    public static void CloseGod()
    {
        ModuleManager.Instance.CloseModule(NAME_GOD);
    }

    // 材料
    public static void OpenMaterial(Action<List<PetDto>, int> selectDelegate
        , List<PetDto> materialPetSelectList
        , PetDto withoutPet
        , int page = 0)
    {
        // The material callback receives a list of pets, and withoutPet is passed to the panel
        // along with the current selection.
        GameObject gameObject = ModuleManager.Instance.OpenModule(NAME_MATERIAL);
        MaterialChosePanel materialChosePanel = gameObject.GetComponent<MaterialChosePanel>();
        materialChosePanel.Show(selectDelegate, materialPetSelectList, withoutPet, page);
    }

    public static void CloseMaterial()
    {
        ModuleManager.Instance.CloseModule(NAME_MATERIAL);
    }

}
