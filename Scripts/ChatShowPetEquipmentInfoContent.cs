/*
 * Shows the equipment of one pet: a portrait cell, its name and grade, and nine equipment slots
 * under EquipmentBgPanel. SetPet drives everything. It builds the slot tables if needed, places
 * the portrait and shows only the slots the pet's population allows. It then fills the slots that
 * hold equipment and marks slots the pet's grade has not opened as locked, with the grade they
 * need. eqMaps holds each slot's ItemCell, and eqDtoMaps holds each slot's level label, lock
 * sprite and equipped item; both are keyed by the int value of EquipmentPart. The click handlers
 * read eqDtoMaps to open an explanation panel for the equipped item.
 */
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.pet.data;
using System.Collections.Generic;
using com.obrevel.xy.modules.player.data;
//@描述：宠物装备界面

public class ChatShowPetEquipmentInfoContent : BaseTabContentView
{
    /// <summary>
    /// Per-slot state: the label and lock sprite found under the slot, the item equipped there
    /// (null if none), and whether the slot is locked.
    /// </summary>
    public class PetEquipmentItem
    {
        public UILabel lvLbl;
        public UISprite lockSprite;
        public com.obrevel.xy.modules.player.dto.EquipmentDto _equipmentDto;
        public bool needLock = false;
    }

    /// <summary>
    /// 宠物名称
    /// </summary>
    public UILabel petNameLal;

    /// <summary>
    /// 宠物等级
    /// </summary>
    public UILabel petLVLal;

    private GameObject petCellPrefab;
    private GameObject petCellObj;
    private PetDto _petDto;

    public string exPlainStr = null;

    /// <summary>
    /// 武器、 玄武、白虎、朱雀、青龙、 腰带、戒指、 项链、 鞋子
    /// </summary>
    private List<GameObject> equipmentSpritePrefabList;
    private PetPopulation petPopulation;
    private GameObject itemcellPrefab;
    /// <summary>
    /// Item cells per part, built once and kept across pets.
    /// </summary>
    private Dictionary<int, GameObject> eqMaps;
    /// <summary>
    /// Slot entries per part, cleared and rebuilt on every SetPet, so no equipped item from an
    /// earlier pet stays behind.
    /// </summary>
    private Dictionary<int, PetEquipmentItem> eqDtoMaps;
    private string attributeColor = "[549686]";
    private void Awake()
    {
        equipmentSpritePrefabList = new List<GameObject>();
        if (eqMaps == null) eqMaps = new Dictionary<int, GameObject>();
        if (eqDtoMaps == null) eqDtoMaps = new Dictionary<int, PetEquipmentItem>();
        if (petCellPrefab == null)
        {
            // Both prefabs are fetched once here and cloned later by SetItemcellPrefab and SetPet,
            // so Awake must run before SetPet.
            petCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellPrefab") as GameObject;
        }
        itemcellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPacketContent/ItemCellPrefab") as GameObject;
        if (itemcellPrefab == null)
        {
            Debug.LogError("Can't Find itemcellPrefab");
        }
    }

    void AddPartPanel(int part, GameObject panel)
    {
        // Dictionary.Add throws on a duplicate part; the Count == 0 guard in SetALllPartPanel
        // keeps this from being reached twice.
        eqMaps.Add(part, panel);
    }

    void SetALllPartPanel()
    {
        // Child names Part_0 to Part_8 are paired with parts in a fixed order. Both tables must
        // use the same pairing, because one part's item cell and its lock label live under the
        // same child.
        Transform equipmentBgPanel = transform.Find("EquipmentBgPanel");
        if (eqMaps.Count == 0)
        {
            AddPartPanel((int)EquipmentPart.WEAPON, SetItemcellPrefab("Part_0", equipmentBgPanel));
            AddPartPanel((int)EquipmentPart.RIDE, SetItemcellPrefab("Part_1", equipmentBgPanel));
            AddPartPanel((int)EquipmentPart.BAIHU, SetItemcellPrefab("Part_2", equipmentBgPanel));
            AddPartPanel((int)EquipmentPart.ZHUQUE, SetItemcellPrefab("Part_3", equipmentBgPanel));
            AddPartPanel((int)EquipmentPart.DRAGON_JADE, SetItemcellPrefab("Part_4", equipmentBgPanel));
            AddPartPanel((int)EquipmentPart.CHAIN, SetItemcellPrefab("Part_5", equipmentBgPanel));
            AddPartPanel((int)EquipmentPart.RING, SetItemcellPrefab("Part_6", equipmentBgPanel));
            AddPartPanel((int)EquipmentPart.KUN, SetItemcellPrefab("Part_7", equipmentBgPanel));
            AddPartPanel((int)EquipmentPart.DRY, SetItemcellPrefab("Part_8", equipmentBgPanel));
        }

        if (eqDtoMaps.Count == 0)
        {
            SetPetEquipmentItem("Part_0", equipmentBgPanel, (int)EquipmentPart.WEAPON);
            SetPetEquipmentItem("Part_1", equipmentBgPanel, (int)EquipmentPart.RIDE);
            SetPetEquipmentItem("Part_2", equipmentBgPanel, (int)EquipmentPart.BAIHU);
            SetPetEquipmentItem("Part_3", equipmentBgPanel, (int)EquipmentPart.ZHUQUE);
            SetPetEquipmentItem("Part_4", equipmentBgPanel, (int)EquipmentPart.DRAGON_JADE);
            SetPetEquipmentItem("Part_5", equipmentBgPanel, (int)EquipmentPart.CHAIN);
            SetPetEquipmentItem("Part_6", equipmentBgPanel, (int)EquipmentPart.RING);
            SetPetEquipmentItem("Part_7", equipmentBgPanel, (int)EquipmentPart.KUN);
            SetPetEquipmentItem("Part_8", equipmentBgPanel, (int)EquipmentPart.DRY);
        }
    }

    public void SetPet(PetDto petDto)
    {
        _petDto = petDto;

        // A null pet is stored as null and the method returns before any UI is touched.
        if (_petDto == null) return;
        eqDtoMaps.Clear();
        SetALllPartPanel();

        // The portrait cell is made once, at local x -11 and y 35. Its UIButtonMessage sends
        // OnClickPetFace to this object when clicked.
        if (petCellObj == null)
        {
            petCellObj = NGUITools.AddChild(gameObject, petCellPrefab);
            petCellObj.transform.localPosition = new Vector3(20 - 31, 35, 0);
            petCellObj.AddComponent<UIButtonMessage>().functionName = "OnClickPetFace";
            petCellObj.GetComponent<UIButtonMessage>().target = gameObject;
        }
        PetTextureCell petTextureCell = petCellObj.GetComponent<PetTextureCell>();
        if (petTextureCell != null)
        {
            petTextureCell.setData(_petDto);
        }
        petNameLal.text = AppUtils.createColorText(_petDto.name, AppUtils.GetColorByPetQuality(_petDto));
        petLVLal.text = "Lv " + petDto.grade;
        // Slot visibility is set before InitEQSpritePrefab fills and locks the slots.
        ActivateEquipmentPart();
        InitEQSpritePrefab();
    }
    void ActivateEquipmentPart()
    {
        // Population data looked up by the pet's population id; its parts list names the slots
        // this pet may use.
        petPopulation = DataCache.getDtoByCls<PetPopulation>(_petDto.pet.population);
        // For every part value from 0 to DRY that has an item cell, the cell's parent slot is
        // shown if parts contains it and hidden otherwise. Shown slots get a click collider.
        for (int i = 0; i <= (int)EquipmentPart.DRY; i++)
        {
            if (eqMaps.ContainsKey(i))
            {
                if (petPopulation.parts.IndexOf(i) != -1)
                {
                    eqMaps[i].transform.parent.gameObject.SetActive(true);
                    AddBOxC(eqMaps[i].transform.parent.gameObject);
                }
                else
                {
                    eqMaps[i].transform.parent.gameObject.SetActive(false);
                }
            }
        }
    }

    void SetPetEquipmentItem(string equipPart, Transform equipmentBgPanel, int partType_)
    {
        PetEquipmentItem item = new PetEquipmentItem()
        {
            lvLbl = equipmentBgPanel.Find(equipPart).FindChild("LvLbl").GetComponent<UILabel>(),
            lockSprite = equipmentBgPanel.Find(equipPart).FindChild("Lock").GetComponent<UISprite>(),

        };
        eqDtoMaps[partType_] = item;
    }
    GameObject SetItemcellPrefab(string equipPart, Transform equipmentBgPanel)
    {
        GameObject Itemcell = NGUITools.AddChild(equipmentBgPanel.Find(equipPart).gameObject, itemcellPrefab);
        Itemcell.transform.localPosition = new Vector3(0, 0, -2);
        Itemcell.AddComponent<UIPanel>();
        return Itemcell;
    }
    public void InitEQSpritePrefab()
    {
        // Checks parts 0 to 8: a part with no equipped item has its item cell hidden, and a part
        // the pet's grade has not opened is marked locked.
        for (int i = 0; i < 9; i++)
        {
            // JudgeShowEquipmentOrBgSprite also fills the cell and records the item when it finds
            // one, so this call does work even when it returns true.
            if (!JudgeShowEquipmentOrBgSprite(i))
            {
                if (eqMaps.ContainsKey(i))
                {
                    eqMaps[i].SetActive(false);
                }
            }
            if (AppUtils.JudgeEquipmentIsOpenByPetGrade(_petDto.grade, i))
            {
                SetLockActivate(false, i);
            }
            else
            {
                SetLockActivate(true, i);
            }
        }
    }

    /// <summary>
    /// b true locks the slot: it shows the label and lock sprite, sets needLock, and makes the
    /// label read the grade the part needs. b false hides both.
    /// </summary>
    void SetLockActivate(bool b, int part_)
    {
        if (eqDtoMaps.ContainsKey(part_))
        {
            eqDtoMaps[part_].lvLbl.gameObject.SetActive(b);
            eqDtoMaps[part_].lockSprite.gameObject.SetActive(b);
            eqDtoMaps[part_].needLock = b;
            if (b)
                eqDtoMaps[part_].lvLbl.text = "Lv " + AppUtils.GetPetNeedGradeByEquipmentPart(part_).ToString();
        }
    }

    /// <summary>
    ///  处理设置装备的图片的显示
    /// </summary>
    /// <param name="partType_"> The part type_.</param>
    /// <returns></returns>
    bool JudgeShowEquipmentOrBgSprite(int partType_)
    {
        // The first non-null item whose part matches wins; later matches for the same part are
        // ignored.
        foreach (com.obrevel.xy.modules.player.dto.EquipmentDto e in _petDto.equipmentDtos)
        {
            if (e != null && e.equipment != null)
            {

                if (e.equipment.partType == partType_)
                {
                    if (eqDtoMaps.ContainsKey(partType_))
                    {
                        eqDtoMaps[partType_]._equipmentDto = e;
                    }
                    if (eqMaps.ContainsKey(partType_))
                    {
                        SetEquipmentSprit(eqMaps[partType_], e);
                    }
                    return true;
                }
            }
        }
        return false;
    }
    void AddBOxC(GameObject target)
    {
        // Adds the 64 x 64 collider only once per slot, so calling this on every SetPet does not
        // stack colliders.
        if (target.GetComponent<BoxCollider>() == null)
        {
            target.AddComponent<BoxCollider>();
            BoxCollider tarBoxC = target.GetComponent<BoxCollider>();
            tarBoxC.size = new Vector3(64, 64, 1);
            tarBoxC.center = new Vector3(0, 0, -3);
        }
    }
    public void SetEquipmentSprit(GameObject target, com.obrevel.xy.modules.player.dto.EquipmentDto equipmentDto)
    {
        target.SetActive(true);
        // The equipment is wrapped in a PackItemDto, with the dto in extra and its equipment as
        // item, the form ItemCell.setData takes.
        PackItemDto packItemDto_ = new PackItemDto();
        packItemDto_.extra = equipmentDto;
        packItemDto_.item = equipmentDto.equipment;

        ItemCell itemCell = target.GetComponent<ItemCell>();
        itemCell.setData(packItemDto_);

        equipmentSpritePrefabList.Add(target);
    }

    /// <summary>
    /// Each slot handler opens the panel only when the slot's entry exists and holds an equipped
    /// item; clicks on empty slots do nothing.
    /// </summary>
    void OnClickChainPanel()
    {
        if (eqDtoMaps.ContainsKey((int)EquipmentPart.CHAIN))
        {
            JudgeExistEQ(eqDtoMaps[(int)EquipmentPart.CHAIN]._equipmentDto, (int)EquipmentPart.CHAIN);
        }
    }

    void OnClickDryPanel()
    {
        if (eqDtoMaps.ContainsKey((int)EquipmentPart.DRY))
        {
            JudgeExistEQ(eqDtoMaps[(int)EquipmentPart.DRY]._equipmentDto, (int)EquipmentPart.DRY);
        }
    }

    void OnClickKunPanel()
    {
        if (eqDtoMaps.ContainsKey((int)EquipmentPart.KUN))
        {
            JudgeExistEQ(eqDtoMaps[(int)EquipmentPart.KUN]._equipmentDto, (int)EquipmentPart.KUN);
        }
    }

    void OnClickRingPanel()
    {
        if (eqDtoMaps.ContainsKey((int)EquipmentPart.RING))
        {
            JudgeExistEQ(eqDtoMaps[(int)EquipmentPart.RING]._equipmentDto, (int)EquipmentPart.RING);
        }
    }

    void OnClickWeaponPanel()
    {
        if (eqDtoMaps.ContainsKey((int)EquipmentPart.WEAPON))
        {
            JudgeExistEQ(eqDtoMaps[(int)EquipmentPart.WEAPON]._equipmentDto, (int)EquipmentPart.WEAPON);
        }
    }

    void OnClicBasaltic()
    {
        if (eqDtoMaps.ContainsKey((int)EquipmentPart.DRAGON_JADE))
        {
            JudgeExistEQ(eqDtoMaps[(int)EquipmentPart.DRAGON_JADE]._equipmentDto, (int)EquipmentPart.DRAGON_JADE);
        }
    }

    void OnClickGreenDragon()
    {
        if (eqDtoMaps.ContainsKey((int)EquipmentPart.RIDE))
        {
            JudgeExistEQ(eqDtoMaps[(int)EquipmentPart.RIDE]._equipmentDto, (int)EquipmentPart.RIDE);
        }
    }

    void OnClickSuzaku()
    {
        if (eqDtoMaps.ContainsKey((int)EquipmentPart.ZHUQUE))
        {
            JudgeExistEQ(eqDtoMaps[(int)EquipmentPart.ZHUQUE]._equipmentDto, (int)EquipmentPart.ZHUQUE);
        }
    }

    void OnClickWhiteTiger()
    {
        if (eqDtoMaps.ContainsKey((int)EquipmentPart.BAIHU))
        {
            JudgeExistEQ(eqDtoMaps[(int)EquipmentPart.BAIHU]._equipmentDto, (int)EquipmentPart.BAIHU);
        }
    }
    /// <summary>
    /// Judges the exist EQ.
    /// </summary>
    /// <param name="_targetEQDto">如不为空,執行封装方法</param>
    /// <param name="partType_">点击的装备属于的部位</param>
    void JudgeExistEQ(com.obrevel.xy.modules.player.dto.EquipmentDto _targetEQDto, int partType_)
    {
        
        if (_targetEQDto != null)
        {
            InitEQPrefab(_targetEQDto);
        }
    }
    /// <summary>
    /// 封装EquipmentExpainPanelView的预设
    /// </summary>
    /// <param name="equipmentDto_">源数据</param>
    void InitEQPrefab(com.obrevel.xy.modules.player.dto.EquipmentDto equipmentDto_)
    {
        // Wraps the item the same way as SetEquipmentSprit and opens the explanation panel at its
        // default layer depth, passing this pet.
        ProxyEquipmentExpainPanel.OpenExplainPanel(new PackItemDto()
        {
            extra = equipmentDto_,
            item = equipmentDto_.equipment,
        }, null, null, ProxyEquipmentExpainPanel.defaultLayerDepath, null, null, string.Empty, string.Empty, _petDto, true);
    }

    /// <summary>
    /// Counts the pet's equipped items whose suitId equals suitid, skipping null entries; a null
    /// list gives 0. For example, items with suit ids 7, 7 and 9 and suitid 7 give 2.
    /// </summary>
    int getSuitCountByActor(PetDto pet, int suitid)
    {
        int ret = 0;
        if (pet.equipmentDtos != null)
        {
            foreach (com.obrevel.xy.modules.player.dto.EquipmentDto equipmentDto in pet.equipmentDtos)
            {
                if (equipmentDto != null
                    && equipmentDto.equipment != null
                    && equipmentDto.equipment.suitId == suitid)
                {
                    ++ret;
                }
            }
        }
        return ret;
    }
}
