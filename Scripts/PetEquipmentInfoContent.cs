/*
 * A pet's equipment tab: it builds nine equipment slots (parts 0 to 8) under "EquipmentBgPanel",
 * shows or hides each slot by the pet's population, and marks slots as locked by the pet's grade.
 * A click on a slot opens the explain panel if the slot holds equipment, shows a level tip if it
 * is locked, and otherwise opens the change picker. Wear and take-off requests go through
 * ServiceRequestAction. Their success callbacks store the returned PetDto in PetCageModel before
 * redrawing the slot. Across each async request, the target item is kept in a pending field
 * (_needToTakeOffEquipmentDto or _needToWearEquipItemDto). eqMaps holds each slot's item cell and
 * eqDtoMaps holds its label, lock and worn equipment; both are keyed by part index, which matches
 * equipment.partType.
 */
using UnityEngine;
using System.Collections.Generic;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.pet.data;
using cn.gecko.broadcast;

public class PetEquipmentInfoContent : BaseTabContentView
{
    /// <summary>
    /// Loaded from the resource pool in Start only when not set in the inspector.
    /// </summary>
    public GameObject petCellPrefab;
    /// <summary>
    /// Portrait instance created once in SetPet; clicking it sends "OnClickPetFace" to this object
    /// through UIButtonMessage.
    /// </summary>
    public GameObject petCellObj;
    public UILabel petNameLal;
    public UILabel petLVLal;

    public string exPlainStr;
    /// <summary>
    /// Both buttons are re-enabled through SetBtnType once their bulk request finishes or is not
    /// sent.
    /// </summary>
    public UIButton takeAllBtn;
    public UIButton takeOffBtn;

    /// <summary>
    /// Pet being displayed; the bulk handlers reload it from PetCageModel.CurrPet, and server
    /// replies replace it.
    /// </summary>
    private PetDto _petDto;
   
    /// <summary>
    /// Every slot drawn by SetEquipmentSprit is appended here; Start replaces the list each time it
    /// runs.
    /// </summary>
    private List<GameObject> equipmentSpritePrefabList;

    /// <summary>
    /// Set by ActivateEquipmentPart; its parts list holds the part indices this pet can equip.
    /// </summary>
    private PetPopulation petPopulation;

    private GameObject itemcellPrefab;

    /// <summary>
    /// Part index to the ItemCell clone inside "Part_N"; filled only while empty, so later SetPet
    /// calls reuse the same cells.
    /// </summary>
    public Dictionary<int, GameObject> eqMaps;
    /// <summary>
    /// Part index to that slot's label, lock and worn equipment; SetPet clears it and rebuilds it
    /// for each pet.
    /// </summary>
    public Dictionary<int, PetEquipmentItem> eqDtoMaps;
    /// <summary>
    /// Per-slot state: _equipmentDto null means the slot is empty, and needLock is true while the
    /// pet's grade is below the part's required grade.
    /// </summary>
    public class PetEquipmentItem
    {
        public UILabel lvLbl;
        public UISprite lockSprite;

        public EquipmentDto _equipmentDto;

        public bool needLock;
    }
    /// <summary>
    /// Shared result buffer: GetPackItemDtoByEquipmentPart clears and returns this same list, so
    /// each call overwrites the previous result.
    /// </summary>
    private List<PackItemDto> equipmentPartList;
    /// <summary>
    /// Remembers the piece sent in a single take-off request, so the success callback knows which
    /// slot to clear.
    /// </summary>
    private EquipmentDto _needToTakeOffEquipmentDto;
    private string attributeColor = "[549686]";
    /// <summary>
    /// Also rerun from OnPetSelectCallBack after another pet is chosen, so existing dictionaries
    /// and the pet prefab are kept rather than recreated.
    /// </summary>
    void Start()
    {
        equipmentSpritePrefabList = new List<GameObject>();

        if (eqMaps == null)
        {
            eqMaps = new Dictionary<int, GameObject>();
        }
        if (eqDtoMaps == null)
        {
            eqDtoMaps = new Dictionary<int, PetEquipmentItem>();
        }
        if (petCellPrefab == null)
        {
            petCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellPrefab") as GameObject;

        }

        // Must be loaded before SetPet, because SetItemcellPrefab clones it into every slot; a
        // missing prefab is only logged here.
        itemcellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPacketContent/ItemCellPrefab") as GameObject;
        if (itemcellPrefab == null)
        {
            Debug.LogError("Can't Find itemcellPrefab");
        }
        // SetPet returns at once when CurrPet is null, leaving the previous display in place.
        SetPet(PetCageModel.Instance.CurrPet);
        GuideManager.Instance.DisActiveGuideChangeNewEquip();
    }
    /// <summary>
    /// 添加部位panel
    /// </summary>
    private void AddPartPanel(int part, GameObject panel)
    {
        // Dictionary.Add throws on a repeated key, which is why SetALllPartPanel only adds cells
        // while eqMaps is empty.
        eqMaps.Add(part, panel);
    }
    /// <summary>
    /// Needs children "Part_0" to "Part_8" under "EquipmentBgPanel", each with "LvLbl" and "Lock"
    /// children. The cell block runs once for the component's lifetime, and the label block runs on
    /// every SetPet because SetPet empties eqDtoMaps first.
    /// </summary>
    private void SetALllPartPanel()
    {
        Transform equipmentBgPanel = this.transform.Find("EquipmentBgPanel");
        //部位panel
        if (eqMaps.Count == 0)
        {
            // 武器
            AddPartPanel(0, SetItemcellPrefab("Part_0", equipmentBgPanel));
            // 青龙
            AddPartPanel(1, SetItemcellPrefab("Part_1", equipmentBgPanel));
            // 白虎
            AddPartPanel(2, SetItemcellPrefab("Part_2", equipmentBgPanel));
            // 朱雀
            AddPartPanel(3, SetItemcellPrefab("Part_3", equipmentBgPanel));
            // 玄武
            AddPartPanel(4, SetItemcellPrefab("Part_4", equipmentBgPanel));
            // 链子
            AddPartPanel(5, SetItemcellPrefab("Part_5", equipmentBgPanel));
            // 戒子
            AddPartPanel(6, SetItemcellPrefab("Part_6", equipmentBgPanel));
            // 鞋子
            AddPartPanel(7, SetItemcellPrefab("Part_7", equipmentBgPanel));
            // 护戒
            AddPartPanel(8, SetItemcellPrefab("Part_8", equipmentBgPanel));
        }

        //等级标签
        if (eqDtoMaps.Count == 0)
        {
            // 武器
            SetPetEquipmentItem("Part_0", equipmentBgPanel, 0);
            // 青龙
            SetPetEquipmentItem("Part_1", equipmentBgPanel, 1);
            // 白虎
            SetPetEquipmentItem("Part_2", equipmentBgPanel, 2);
            // 朱雀
            SetPetEquipmentItem("Part_3", equipmentBgPanel, 3);   
            // 玄武
            SetPetEquipmentItem("Part_4", equipmentBgPanel, 4);
            // 链子
            SetPetEquipmentItem("Part_5", equipmentBgPanel, 5);
            // 戒子
            SetPetEquipmentItem("Part_6", equipmentBgPanel, 6);
            // 鞋子
            SetPetEquipmentItem("Part_7", equipmentBgPanel, 7);
            // 护戒
            SetPetEquipmentItem("Part_8", equipmentBgPanel, 8);
        }
    }

    /// <summary>
    /// The order of steps matters: clear eqDtoMaps, rebuild slot entries, show the population's
    /// parts, then InitEQSpritePrefab reattaches worn equipment and applies grade locks to the
    /// fresh entries.
    /// </summary>
    public void SetPet(PetDto petDto)
    {
        _petDto = petDto;
        if (_petDto == null)
            return;
        // Drops the previous pet's worn-equipment references so a slot the new pet leaves empty
        // cannot keep the old piece.
        eqDtoMaps.Clear();
   
        SetALllPartPanel();

        // The portrait is built on the first call only; later calls just rebind its data.
        if (petCellObj == null)
        {
            petCellObj = NGUITools.AddChild(this.gameObject, petCellPrefab);
            petCellObj.transform.localPosition = new Vector3(-49, 35, 0);
            petCellObj.AddComponent<UIButtonMessage>().functionName = "OnClickPetFace";
            petCellObj.GetComponent<UIButtonMessage>().target = this.gameObject;
        }
        PetTextureCell textureCell = petCellObj.GetComponent<PetTextureCell>();
        if (textureCell != null)
        {
            textureCell.setData(_petDto);
            textureCell.SetSelect(true);
        }
        petNameLal.text = AppUtils.createColorText(_petDto.name, AppUtils.GetColorByPetQuality(_petDto));
        // Uses the parameter, which is the same object as _petDto here.
        petLVLal.text = "Lv " + petDto.grade;

        //处理性格判断是否要激活部位
        ActivateEquipmentPart();
        //判断部位是否有空，有就加图片
        InitEQSpritePrefab();
    }

    //处理性格判断是否要激活部位
    private void ActivateEquipmentPart()
    {
       
        // Looks the population up by _petDto.pet.population.
        petPopulation = DataCache.getDtoByCls<PetPopulation>(_petDto.pet.population);
        // Parts 0 to 8 inclusive: all nine slots.
        for (int i = 0; i <= 8; i++) {
            if (eqMaps.ContainsKey(i)) {
                if (petPopulation.parts.IndexOf(i) != -1) {
                    // Toggles the whole "Part_N" container, so its label and lock hide with it,
                    // and gives the container a collider so the slot can be clicked even while its
                    // cell is hidden.
                    eqMaps[i].transform.parent.gameObject.SetActive(true);
                    AddBOxC(eqMaps[i].transform.parent.gameObject);

                } else {
                    eqMaps[i].transform.parent.gameObject.SetActive(false);
                }
            }
        }
    }


    /// <summary>
    /// Uses the indexer rather than Add, so rebuilding an entry after eqDtoMaps.Clear cannot throw.
    /// </summary>
    private void SetPetEquipmentItem(string equipPart, Transform equipmentBgPanel ,int partType_) 
    {
        PetEquipmentItem sp = new PetEquipmentItem();
        sp.lvLbl = equipmentBgPanel.Find(equipPart).FindChild("LvLbl").GetComponent<UILabel>();
        sp.lockSprite = equipmentBgPanel.Find(equipPart).FindChild("Lock").GetComponent<UISprite>();

        eqDtoMaps[partType_] = sp;

    }


    /// <summary>
    /// Clones the item cell into the slot at local z -2 and gives it its own UIPanel.
    /// </summary>
    private GameObject SetItemcellPrefab(string equipPart, Transform equipmentBgPanel)
    {
        
        GameObject equipImg = NGUITools.AddChild(equipmentBgPanel.Find(equipPart).gameObject, itemcellPrefab);
        equipImg.transform.localPosition = new Vector3(0, 0, -2f);
        equipImg.AddComponent<UIPanel>();

        return equipImg;
    }

    /// <summary>
    /// 判断装备是否为空，并做相应处理
    /// </summary>
    public void InitEQSpritePrefab()
    {
        // For each of the nine parts, an empty slot's cell is hidden; cells with equipment were
        // already activated inside SetEquipmentSprit. Each slot's lock is then set from the pet's
        // grade.
        for (int i = 0; i < 9; i++)
        {
            //判断装备是否穿戴
            if (!JudgeShowEquipmentOrBgSprite(i))
            {
                //把没有装备部位图标隐藏
                if (eqMaps.ContainsKey(i))
                {
                   eqMaps[i].SetActive(false);
                }
            }
            //根据等级解锁锁住的部位
            if (AppUtils.JudgeEquipmentIsOpenByPetGrade(_petDto.grade, i))
            {
                // Grade reached: hide the lock and the level label and clear needLock.
                SetLockActivate(false, i);
            }
            else
            {
                SetLockActivate(true, i);
            }
        }
    }

    /// <summary>
    /// With b true, shows the lock and the label with the part's required grade and sets needLock.
    /// With b false, hides both and leaves the label text as it was.
    /// </summary>
    private void SetLockActivate(bool b, int part_)
    {
        if(eqDtoMaps.ContainsKey(part_))
        {

            eqDtoMaps[part_].lvLbl.gameObject.SetActive(b);
            eqDtoMaps[part_].lockSprite.gameObject.SetActive(b);
            eqDtoMaps[part_].needLock = b;
            if (b)
            {
                eqDtoMaps[part_].lvLbl.text = "Lv " + AppUtils.GetPetNeedGradeByEquipmentPart(part_);
            }
            
        }

    }

    /// <summary>
    /// 判断装备是否穿戴，是则显示装备图片
    /// </summary>
    /// <returns><c>true</c>, if show equipment or bg sprite was judged, <c>false</c> otherwise.</returns>
    /// <param name="partType_">Part type.</param>
    private bool JudgeShowEquipmentOrBgSprite(int partType_)
    {
        // Reads PetCageModel.CurrPet rather than _petDto. The first piece whose partType matches
        // is cached on the slot, drawn, and reported as true.
        foreach (EquipmentDto equipDto in PetCageModel.Instance.CurrPet.equipmentDtos)
        {
            if (equipDto != null && equipDto.equipment != null && equipDto.equipment.partType == partType_)
            {

                if(eqDtoMaps.ContainsKey(partType_))
                {
                    eqDtoMaps[partType_]._equipmentDto = equipDto;
                }

                if (eqMaps.ContainsKey(partType_))
                {
                    SetEquipmentSprit(eqMaps[partType_], equipDto);
                }
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// 给对象加碰撞box
    /// </summary>
    /// <param name="target">Target.</param>
    private void AddBOxC(GameObject target)
    {
        // Added only once, so repeated SetPet calls do not stack colliders; the box is 64 by 64
        // with its centre at z -3.
        if (target.GetComponent<BoxCollider>() == null)
        {
            target.AddComponent<BoxCollider>();
            BoxCollider boxC = target.GetComponent<BoxCollider>();
            boxC.size = new Vector3(64, 64, 1);
            boxC.center = new Vector3(0, 0, -3);
        }
    }
    /// <summary>
    ///设置装备图片
    /// </summary>
    /// <param name="target">Target.</param>
    public void SetEquipmentSprit(GameObject target, EquipmentDto equipmentDto)
    {
        // Reactivates the cell because InitEQSpritePrefab may have hidden it. The EquipmentDto is
        // wrapped in a new PackItemDto because ItemCell.setData takes a pack item.
        target.SetActive(true);
        PackItemDto packItemDto = new PackItemDto();
        packItemDto.extra = equipmentDto;
        packItemDto.item = equipmentDto.equipment;
        ItemCell itemCell = target.GetComponent<ItemCell>();
        itemCell.setData(packItemDto);
        equipmentSpritePrefabList.Add(target);
    }

 


    /// <summary>
    /// Slot click handlers map one slot to one part index: five use PET_EQUIPMENT_TYPE constants,
    /// and four use the literals 1 to 4.
    /// </summary>
    private void OnClickChainPanel()
    {
        // eqDtoMaps stays empty until SetPet has run with a non-null pet, so a click before that
        // does nothing.
        if (eqDtoMaps.ContainsKey(PET_EQUIPMENT_TYPE.XYCHAIN))
        {
            JudgeExistEQ(eqDtoMaps[PET_EQUIPMENT_TYPE.XYCHAIN]._equipmentDto, PET_EQUIPMENT_TYPE.XYCHAIN);
        }

    }

    private void OnClickDryPanel()
    {
        if (eqDtoMaps.ContainsKey(PET_EQUIPMENT_TYPE.XYGUARD))
        {
            JudgeExistEQ(eqDtoMaps[PET_EQUIPMENT_TYPE.XYGUARD]._equipmentDto, PET_EQUIPMENT_TYPE.XYGUARD);
        }

    }


    private void OnClickKunPanel()
    {
        if (eqDtoMaps.ContainsKey(PET_EQUIPMENT_TYPE.XYSHOE))
        {
            JudgeExistEQ(eqDtoMaps[PET_EQUIPMENT_TYPE.XYSHOE]._equipmentDto, PET_EQUIPMENT_TYPE.XYSHOE);
        }
    }

    private void OnClickRingPanel()
    {
        if (eqDtoMaps.ContainsKey(PET_EQUIPMENT_TYPE.XYRING))
        {
            JudgeExistEQ(eqDtoMaps[PET_EQUIPMENT_TYPE.XYRING]._equipmentDto, PET_EQUIPMENT_TYPE.XYRING);
        }
        
    }


    private void OnClickWeaponPanel()
    {
        if (eqDtoMaps.ContainsKey(PET_EQUIPMENT_TYPE.XYWEAPON))
        {
            JudgeExistEQ(eqDtoMaps[PET_EQUIPMENT_TYPE.XYWEAPON]._equipmentDto, PET_EQUIPMENT_TYPE.XYWEAPON);
        }
    }


    /// <summary>
    /// Part 4 handler.
    /// </summary>
    private void OnClicBasaltic()
    {
        if (eqDtoMaps.ContainsKey(4))
        {
            JudgeExistEQ(eqDtoMaps[4]._equipmentDto, 4);
        }

    }

    private void OnClickGreenDragon()
    {
        if (eqDtoMaps.ContainsKey(1))
        {
            JudgeExistEQ(eqDtoMaps[1]._equipmentDto, 1);
        }

    }

    private void OnClickSuzaku()
    {
        if (eqDtoMaps.ContainsKey(3))
        {
            JudgeExistEQ(eqDtoMaps[3]._equipmentDto, 3);
        }

    }

    private void OnClickWhiteTiger()
    {
        if (eqDtoMaps.ContainsKey(2))
        {
            JudgeExistEQ(eqDtoMaps[2]._equipmentDto, 2);
        }
    }

    /// <summary>
    /// 判断是否已有装备，有则知会面板
    /// </summary>
    /// <param name="_targetEQDto"></param>
    private void JudgeExistEQ(EquipmentDto _targetEQDto, int partType_)
    {

        // An equipped slot opens the explain panel. An empty locked slot shows the required level
        // and stops. An empty unlocked slot opens the picker for that part.
        if(_targetEQDto != null)
        {
            InitEQPrefab(_targetEQDto);
        }
        else
        {

            if (eqDtoMaps[partType_].needLock)
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("需要达到 ") + AppUtils.GetPetNeedGradeByEquipmentPart(partType_) + I18nMessagesManager.gettext(" 级才能开启"));
                return;
            }

            OpenChangeEquipmentPanel(partType_);
        }



    }

    /// <summary>
    /// 打开更换装备面板
    /// </summary>
    /// <param name="packType_">Pack type.</param>
    private void OpenChangeEquipmentPanel(int packType_)
    {

        // Collects every pack item of equipment type whose partType matches. Because &&
        // short-circuits, the cast to Equipment is only reached for equipment items. Weapons are
        // not filtered by pet type here.
        List<PackItemDto> equipList = new List<PackItemDto>();

        for (int i = 0, j = PacketModel.Instance.getData().Count; i < j; i++)
        {
            if ((PacketModel.Instance.getData()[i].item).itemType == ITEM_TYPE.EQUIPMENT
                && (PacketModel.Instance.getData()[i].item as Equipment).partType == packType_)
            {
                equipList.Add(PacketModel.Instance.getData()[i]);
            }
        }

        // Picking an entry calls WearEquipmentInPack; there is no preselected id, the depth is -40
        // and there is no close callback.
        ProxyChangeEquipModule.Open(
            equipList,
            WearEquipmentInPack,
            null,
           I18nMessagesManager.gettext("※装备的基础属性和附加属性随人物等级成长"),
           I18nMessagesManager.gettext("变更"),
           I18nMessagesManager.gettext("暂无此部位：装备"),
           -40,
           null);
    }

    //得到卡牌当前穿戴部位的可以装备的列表
    private List<PackItemDto> GetPackItemDtoByEquipmentPart(int part_, List<PackItemDto> equipsInPackList)
    {
        // For the weapon part, a candidate must also have equipment.type equal to the pet's type
        // or COMMON; other parts match on partType alone.
        if (equipmentPartList == null)
        {
            equipmentPartList = new List<PackItemDto>();
        }
        else
        {
            equipmentPartList.Clear();
        }

        foreach (PackItemDto packItemDto in equipsInPackList)
        {
            Equipment equipment = packItemDto.item as Equipment;
            if (equipment.partType == part_)
            {
                if (equipment.partType == PET_EQUIPMENT_TYPE.XYWEAPON)
                {
                    //如果能装备对精灵类型符合的装备，和灵类型为2的装备
                    if (equipment.type == _petDto.pet.type || equipment.type == EQUIPMENT_TYPE.COMMON)
                    {
                        equipmentPartList.Add(packItemDto);
                    }
                }
                else
                {
                    equipmentPartList.Add(packItemDto);
                }
            }
        }

        return equipmentPartList;

    }

    /// <summary>
    /// For each part opened by the pet's grade and allowed by its population, the candidates are
    /// sorted best first. If a piece is already worn there, the top candidate replaces it when the
    /// types differ, unless the candidate is not COMMON and the worn piece matches the pet's type.
    /// When the types are equal, the candidate must be strictly better. An empty part always takes
    /// the top candidate.
    /// </summary>
    private void EquipAllBtn_clickHandler()
    {
        string send = string.Empty;

        SetBtnType(takeAllBtn, false);
        _petDto = PetCageModel.Instance.CurrPet;
        PetPopulation petPopulation = DataCache.getDtoByCls<PetPopulation>(_petDto.pet.population);
        List<PackItemDto> equipsInPackList = PacketModel.Instance.getPacketItemListByItemType(ITEM_TYPE.EQUIPMENT);
        PetGrade petGrade = DataCache.getDtoByCls<PetGrade>(_petDto.grade);
        List<PackItemDto> equipsInQueryList = new List<PackItemDto>();
        for (int j = 0; j < petGrade.openEquipmentPart.Count; j++)
        {
            PackItemDto selectEquip = null;
            bool isChange = false;
            // After the first part, equipsInQueryList may be the shared buffer, so clearing it
            // stops a part outside the population from reusing the previous part's candidates.
            equipsInQueryList.Clear();

            if (petPopulation.parts.IndexOf(petGrade.openEquipmentPart[j]) != -1)
            {
                equipsInQueryList = GetPackItemDtoByEquipmentPart(petGrade.openEquipmentPart[j], equipsInPackList);
            }

            if (equipsInQueryList.Count == 0) continue;
            // Sorts in place, best first; index 0 is the only candidate considered.
            equipsInQueryList.Sort(CompareBeTweenPackItemDto);
            // If several worn pieces share this part, each re-evaluates candidate 0 and the last
            // one decides.
            foreach (EquipmentDto oldEquip in _petDto.equipmentDtos)
            {
                if (oldEquip.equipment.partType == petGrade.openEquipmentPart[j])
                {
                    isChange = true;
                    if (equipsInQueryList != null && equipsInQueryList.Count > 0)
                    {

                        selectEquip = equipsInQueryList[0];
                        Equipment selectEquipment = selectEquip.item as Equipment;
                        if (selectEquipment.type != oldEquip.equipment.type)
                        {
                            if (selectEquipment.type != EQUIPMENT_TYPE.COMMON && oldEquip.equipment.type == _petDto.pet.type)
                            {
                                selectEquip = null;
                            }
                        }
                        else
                        {
                            if (!equipCompare(selectEquip, oldEquip)) selectEquip = null;
                        }
                    }
                }
            }
            // Reached with isChange false only when nothing is worn in this part.
            if (!isChange && equipsInQueryList != null && equipsInQueryList.Count > 0)
            {
                isChange = true;
                selectEquip = equipsInQueryList[0];
            }

            if (!isChange) continue;
            if (selectEquip != null)
            {
                // Example: parts 0 and 5 picking pack indices 12 and 30 build "12,30,", and the
                // trailing comma is trimmed below.
                send += selectEquip.index + ",";
            }
        }
        if (send.Length > 0)
        {
            send = send.Substring(0, send.Length - 1);
            ServiceRequestAction.requestServer(PetEquipmentService.wear(_petDto.id, send),
            I18nMessagesManager.gettext("换装中"), new ServiceRequestAction.CallbackDelegate(this.SendAllBtnSuccessed), new ServiceRequestAction.CallbackOnError(this.SendAllBtnFailed));

        }
        else
        {
            // Nothing qualified: the button is restored and a tip is shown instead of a request.
            SetBtnType(takeAllBtn, true);
            TipManager.AddRedTip(I18nMessagesManager.gettext("没有适合更换的装备"));
        }

    }

    /// <summary>
    /// Sorts by descending quality, then descending starId. Quality 5 comes before 3; at equal
    /// quality, starId 4 comes before 2. Both extras must be EquipmentDto.
    /// </summary>
    private int CompareBeTweenPackItemDto(PackItemDto itemDto_1, PackItemDto itemDto_2)
    {
        if (itemDto_1.item.quality != itemDto_2.item.quality)
        {
            return itemDto_2.item.quality.CompareTo(itemDto_1.item.quality);
        }

        return (itemDto_2.extra as EquipmentDto).equipmentExtraDto.starId.CompareTo((itemDto_1.extra as EquipmentDto).equipmentExtraDto.starId);
    }

    /// <summary>
    /// The model is updated before InitEQSpritePrefab, because that method reads
    /// PetCageModel.CurrPet to redraw the slots.
    /// </summary>
    private void SendAllBtnSuccessed(GeneralResponse e)
    {
        SetBtnType(takeAllBtn, true);
        PetDto returnPetDto = e as PetDto;
        PetCageModel.Instance.UpDatePet(returnPetDto);
        _petDto = returnPetDto;
        InitEQSpritePrefab();
    }

    private void SendAllBtnFailed(ErrorResponse e)
    {
        SetBtnType(takeAllBtn, true);

        TipManager.AddRedTip(e.message.ToString());
    }


    /// <summary>
    /// 判断新装备比旧装备好
    /// </summary>
    /// <returns><c>true</c>, if compare was equiped, <c>false</c> otherwise.</returns>
    /// <param name="newEquip">New equip.</param>
    /// <param name="oldEuipt">Old euipt.</param>
    private bool equipCompare(PackItemDto newEquip, EquipmentDto oldEuipt)
    {
        // Wraps the worn piece as a PackItemDto so both sides go through equipCompareEx.
        PackItemDto oldPackItemDto = new PackItemDto();
        oldPackItemDto.itemId = oldEuipt.equipmentId;
        oldPackItemDto.count = 1;
        oldPackItemDto.item = oldEuipt.equipment;
        oldPackItemDto.extra = oldEuipt;
        return equipCompareEx(newEquip, oldPackItemDto);
    }

    /// <summary>
    /// Returns true for strictly higher quality, or equal quality with a strictly higher starId;
    /// equal pieces give false, so they are not sent again.
    /// </summary>
    private bool equipCompareEx(PackItemDto newEquip, PackItemDto oldEquip)
    {
        if (newEquip.item.quality > oldEquip.item.quality)
            return true;
        else if (newEquip.item.quality == oldEquip.item.quality)
            return (newEquip.extra as EquipmentDto).equipmentExtraDto.starId > (oldEquip.extra as EquipmentDto).equipmentExtraDto.starId;

        return false;
    }

    protected void takeoffAllBtn_clickHandler()
    {
        SetBtnType(takeOffBtn, false);
        _petDto = PetCageModel.Instance.CurrPet;
        if (_petDto.equipmentDtos != null && _petDto.equipmentDtos.Count > 0)
        {
            // Starts as null; C# string concatenation treats null as empty, so the first append
            // works. Two pieces give their uniqueIds joined by one comma.
            string send = null;
            foreach (EquipmentDto equipmentDto in _petDto.equipmentDtos)
            {
                send += equipmentDto.uniqueId + ",";
            }
            // The list has at least one item here, so there is always a trailing comma to trim.
            send = send.Substring(0, send.Length - 1);

            //脱到道具栏
            if (AppUtils.JudgePackct(_petDto.equipmentDtos.Count))
            {
                ServiceRequestAction.requestServer(PetEquipmentService.takeoff(_petDto.id, send),
                    I18nMessagesManager.gettext("卸装中"), new ServiceRequestAction.CallbackDelegate(this.SendTakeOffSuccessed), new ServiceRequestAction.CallbackOnError(this.SendTakeOffFailed));
            }
            else
            {
                SetBtnType(takeOffBtn, true);
            }
        }
        else
        {
            SetBtnType(takeOffBtn, true);
        }
    }

    /// <summary>
    /// Clears the slots from _petDto's old equipment list, so the loop must run before _petDto is
    /// replaced by the returned pet.
    /// </summary>
    private void SendTakeOffSuccessed(GeneralResponse e)
    {
        SetBtnType(takeOffBtn, true);
        foreach (EquipmentDto equipDto in _petDto.equipmentDtos)
        {
            TakeOffEQ(equipDto);
        }
        PetDto returnPetDto = e as PetDto;
        PetCageModel.Instance.UpDatePet(returnPetDto);
        _petDto = returnPetDto;
    }

    private void SendTakeOffFailed(ErrorResponse e)
    {
        SetBtnType(takeOffBtn, true);
        TipManager.AddRedTip(e.message.ToString());
    }

    /// <summary>
    /// 打开装备说明面板
    /// </summary>
    /// <param name="equipmentDto_"></param>
    private void InitEQPrefab(EquipmentDto equipmentDto_)
    {
        //初始化弹出面板
        ProxyEquipmentExpainPanel.OpenExplainPanel(
            new PackItemDto() { extra = equipmentDto_, item = equipmentDto_.equipment },
            TakeOffEQCallBack,
            ChangeCallBack,
            ProxyEquipmentExpainPanel.defaultLayerDepath,
            IntensifyCallBack,
            null,
            I18nMessagesManager.gettext("脱掉"),
            I18nMessagesManager.gettext("更换"),_petDto);
    }

    /// <summary>
    /// Takes the updated piece from the explain panel, stores it on its slot and redraws the cell;
    /// eqMaps shares the same part keys.
    /// </summary>
    private void IntensifyCallBack (PackItemDto packItemDto_)
    {
       

        EquipmentDto equipmentDto = packItemDto_.extra as EquipmentDto;

        if(eqDtoMaps.ContainsKey(equipmentDto.equipment.partType))
        {
            eqDtoMaps[equipmentDto.equipment.partType]._equipmentDto = equipmentDto;

            SetEquipmentSprit(eqMaps[equipmentDto.equipment.partType], equipmentDto);


        }
    }

    /// <summary>
    /// Reopens the picker for the part of the piece shown in the explain panel.
    /// </summary>
    private void ChangeCallBack(PackItemDto packItemDto_)
    {
        EquipmentDto equipmentDto = packItemDto_.extra as EquipmentDto;
        OpenChangeEquipmentPanel(equipmentDto.equipment.partType);
    }


    /// <summary>
    /// Calls UpdateColor with both flags true and switches the button's BoxCollider on.
    /// </summary>
    private void SetBtnType(UIButton button, bool b)
    {
        button.UpdateColor(true, true);
        button.gameObject.GetComponent<BoxCollider>().enabled = true;

    }

    private void TakeOffEQCallBack(PackItemDto packItemDto_)    //脱掉
    {
        // Kept in a field so SendTakeoffSuccessed knows which slot to clear.
        _needToTakeOffEquipmentDto = packItemDto_.extra as EquipmentDto;
        ServiceRequestAction.requestServer(PetEquipmentService.takeoff(PetCageModel.Instance.CurrPet.id, _needToTakeOffEquipmentDto.uniqueId),
                 I18nMessagesManager.gettext("脱掉"), new ServiceRequestAction.CallbackDelegate(this.SendTakeoffSuccessed), new ServiceRequestAction.CallbackOnError(this.SendTakeoffFailed));
    }
    /// <summary>
    /// The model is updated first; the slot is cleared only if a pending piece is still recorded.
    /// </summary>
    private void SendTakeoffSuccessed(GeneralResponse e)
    {
        PetDto returnPetDto = e as PetDto;
        PetCageModel.Instance.UpDatePet(returnPetDto);
        if (_needToTakeOffEquipmentDto != null)
        {
            TakeOffEQ(_needToTakeOffEquipmentDto);
        }
    }
    private void SendTakeoffFailed(ErrorResponse e)
    {
        TipManager.AddRedTip(e.message);
    }
    /// <summary>
    /// Hides the cell, empties the slot's equipment, re-shows the lock if the part is still locked,
    /// and clears the pending take-off field.
    /// </summary>
    public void TakeOffEQ(EquipmentDto equipmentDto_)
    {

        GameObject eqObj = eqMaps[equipmentDto_.equipment.partType];
        //隐藏
        eqObj.SetActive(false);


        if (eqDtoMaps.ContainsKey(equipmentDto_.equipment.partType))
        {
            eqDtoMaps[equipmentDto_.equipment.partType]._equipmentDto = null;
            if(eqDtoMaps[equipmentDto_.equipment.partType].needLock)
            {
                 SetLockActivate(true, equipmentDto_.equipment.partType);
            }
        }
       
        _needToTakeOffEquipmentDto = null;


    }


    /// <summary>
    /// Closes the explain panel first, keeps the chosen item pending, and sends only its pack
    /// index.
    /// </summary>
    private void WearEquipmentInPack(PackItemDto packItemDto_)
    {
        ProxyEquipmentExpainPanel.CloseExplainPanel();
        _needToWearEquipItemDto = packItemDto_;
        ///替换
        ServiceRequestAction.requestServer(PetEquipmentService.wear(PetCageModel.Instance.CurrPet.id, packItemDto_.index.ToString()),
           I18nMessagesManager.gettext("穿装备中"), new ServiceRequestAction.CallbackDelegate(this.WearEquipmentSuccess), new ServiceRequestAction.CallbackOnError(this.WearEquipmentFail));


    }
    /// <summary>
    /// Pending item for a single wear request; set before the request and cleared after success.
    /// </summary>
    PackItemDto _needToWearEquipItemDto;
    /// <summary>
    /// The model is updated first, then the slot is filled from the pending pack item.
    /// </summary>
    void WearEquipmentSuccess(GeneralResponse e)
    {
        PetDto returnPetDto = e as PetDto;
        PetCageModel.Instance.UpDatePet(returnPetDto);

        WearEquipment(_needToWearEquipItemDto);
        _needToWearEquipItemDto = null;
    }
    void WearEquipmentFail(ErrorResponse e)
    {
        TipManager.AddRedTip(e.message);
    }

    /// <summary>
    /// 给装备一个图标prefab
    /// </summary>
    /// <param name="packItemDto_">Pack item dto.</param>
    public void WearEquipment(PackItemDto packItemDto_)
    {
        //得到装备的DTO
        EquipmentDto equipmentDto_ = packItemDto_.extra as EquipmentDto;

        //找到这个装备显示的位置
        GameObject eqObj = eqMaps[equipmentDto_.equipment.partType];
        // Binds the picker's pack item directly, rather than a rebuilt one as SetEquipmentSprit
        // does.
        ItemCell itemCell = eqObj.GetComponent<ItemCell>();
        itemCell.setData(packItemDto_);
        //设置显示
        eqObj.SetActive(true);


        // Keeps the slot's state in step, so a later click opens the explain panel instead of the
        // picker.
        eqDtoMaps[equipmentDto_.equipment.partType]._equipmentDto = equipmentDto_;

    }


    /// <summary>
    /// Counts the worn pieces whose suitId matches; null entries are skipped, and a null list gives
    /// 0.
    /// </summary>
    private int getSuitCountByActor(PetDto pet, int suitid)
    {
        int result = 0;
        if (pet.equipmentDtos != null)
        {
            foreach (EquipmentDto equipDto in pet.equipmentDtos)
            {
                if (equipDto != null && equipDto.equipment != null && equipDto.equipment.suitId == suitid)
                {
                    result++;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// 点击精灵头像打开精灵选择界面
    /// </summary>
    private void OnClickPetFace()
    {
        // Offers all pets in PetCageModel; the choice comes back through OnPetSelectCallBack.
        ProxyChosePet.Open(PetCageModel.Instance.getPets(), OnPetSelectCallBack, true);
    }

    /// <summary>
    ///选择精灵的回调
    /// </summary>
    /// <param name="petDto"></param>
    private void OnPetSelectCallBack(PetDto petDto, int page)
    {
        // A null selection is ignored.
        if (petDto != null)
        {
            PetCageModel.Instance.CurrPet = petDto;
            // Rerunning Start redraws everything through SetPet(CurrPet); eqMaps is kept, so the
            // slot cells are not cloned again.
            Start();
        }

    }



    private void OnShowHelp()
    {
        AppUtils.ShowHelpWindow(12);


    }
}
