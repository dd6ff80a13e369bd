/*
 * Keeps a client-side cache of the player's pet cage, loaded by UpDate from the server's enterCage
 * reply and then patched by incremental calls. A singleton holds the raw cage DTO (its pets list
 * in server order, plus the capacity fields), a dictionary of pets by id that most getters read,
 * and two id sets that split pets by nature. Pets whose nature is neither 1 nor 2 go into both
 * sets. The list getters copy pets out of these stores, filter them by variety, battle-line
 * membership, grade or population, and sort them with the static comparers at the end. The
 * capacity getters other than getCapability, and GetPetCount and removePet, read the cage DTO
 * without a null check, so they need a completed UpDate first.
 */
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.pet.dto;

public class PetCageModel
{
    public delegate void OnPetCageUpDateDelegate();
    public delegate void OnCurrPetUpDateDelegate();

    /// <summary>
    /// Raised by OnUpDate after the map and nature sets have been rebuilt. Public single-cast
    /// fields, so assigning with = replaces any earlier subscriber.
    /// </summary>
    public OnPetCageUpDateDelegate OnPetCageUpDate;
    /// <summary>
    /// Raised only by UpDatePet when the replaced pet is the current one;
    /// UpdatePetDtoWhenTowerInAutoGame swaps _currPet without raising it.
    /// </summary>
    public OnCurrPetUpDateDelegate OnCurrPetUpDate;

    /// <summary>
    /// Created eagerly, but the constructor is public, so any other instance has its own separate
    /// state.
    /// </summary>
    private static readonly PetCageModel instance = new PetCageModel();

    public static PetCageModel Instance
    {
        get { return PetCageModel.instance; }
    }

    /// <summary>
    /// Null until the first enterCage reply arrives.
    /// </summary>
    private PetCageDto _petCageDto;
    // 保存宠物的号
    private HashSet<string> _positivePets;
    /// <summary>
    /// Ids of pets with nature 2, plus every pet whose nature is neither 1 nor 2; the positive set
    /// mirrors this for nature 1.
    /// </summary>
    private HashSet<string> _negativePets;
    /// <summary>
    /// Keyed by PetDto.id. addPet and removePet keep it in step with _petCageDto.pets, but
    /// UpDatePet and the tower update replace only the map entry, so the two can hold different
    /// objects for one id.
    /// </summary>
    private Dictionary<string, PetDto> _petMaps;

    /// <summary>
    /// Chosen lazily by the CurrPet getter when null.
    /// </summary>
    private PetDto _currPet;

    public static int PAGE_COUNT = 8;

    public PetCageModel()
    {
        _positivePets = new HashSet<string>();
        _negativePets = new HashSet<string>();
        _petMaps = new Dictionary<string, PetDto>();
    }

    public void UpDate()
    {
        ServiceRequestAction.requestServer(com.obrevel.xy.services.PetService.enterCage(), string.Empty, OnUpDate);
    }

    private void OnUpDate(GeneralResponse e)
    {
        // The reply replaces the whole cached cage, including the capacity fields.
        _petCageDto = e as PetCageDto;//宠物列表面版类
        // Rebuilt from scratch; if the list repeats an id, the later entry wins.
        _petMaps.Clear();

        foreach (PetDto dto in _petCageDto.pets)
        {
            _petMaps[dto.id] = dto;
        }
        _positivePets.Clear();
        _negativePets.Clear();

        // Example: a pet with nature 0 lands in both sets, so it shows in both the positive and
        // the negative mixing lists.
        foreach (PetDto dto in _petCageDto.pets)
        {
            if (dto.nature == 1)
            {
                _positivePets.Add(dto.id);
            }
            else if (dto.nature == 2)
            {
                _negativePets.Add(dto.id);
            }
            else
            {
                _positivePets.Add(dto.id);
                _negativePets.Add(dto.id);
            }
        }

        // Listeners are notified only once the map and both sets agree with the new list, and
        // PlayerModel is refreshed after that.
        if (OnPetCageUpDate != null)
            OnPetCageUpDate();

        //同变更玩家的宠物信息;
        PlayerModel.Instance.UpdatePetInfo();
    }

    /// <summary>
    /// 更改宠物性格的func
    /// </summary>
    /// <param name="petDto"></param>
    public void UpdatePetNatureList(PetDto petDto)
    {
        // Moves the id between the sets and leaves _petMaps alone; ids not in the map later come
        // back as null from getPositivePets and getNegativePets.
        if (petDto.nature == 1)
        {
            _negativePets.Remove(petDto.id);
            _positivePets.Add(petDto.id);
        }
        else if (petDto.nature == 2)
        {
            _positivePets.Remove(petDto.id);
            _negativePets.Add(petDto.id);
        }
        else
        {
            // HashSet.Add ignores ids already present, so a pet already in one set ends up in
            // both.
            _positivePets.Add(petDto.id);
            _negativePets.Add(petDto.id);
        }
    }

    public List<PetDto> getPets()
    {
        // Returns a new list, so callers may reorder it without touching the cache.
        List<PetDto> temp = new List<PetDto>();

        temp.AddRange(_petMaps.Values);

        temp.Sort(PetCompare);

        return temp;
    }


    /// <summary>
    /// * 宠物界面第一个界面:不要神兽 根据第阵容排序和变异属性排序
    /// </summary>
    /// <returns></returns>
    public List<PetDto> getPetsWithoutGod()
    {
        List<PetDto> temp = new List<PetDto>();

        foreach (var item in _petMaps)
        {
            // Filters on the instance's own variety field, whereas getGodsWithoutMaxLv reads
            // pet.variety.
            if (item.Value.variety != (int)PetVarietyType.GOD)
            {
                temp.Add(item.Value);
            }
        }
        temp.Sort(PetCompare);

        return temp;
    }


    /// <summary>
    /// 加锁界面
    /// </summary>
    /// <returns></returns>
    public List<PetDto> getGodsWithoutMaxLv(bool isLower= false)
    {
        // Player grade plus the PET_GRADE_OFFSET factor; example: grade 60 with offset 5 gives
        // lvMax 65.
        int lvMax = PlayerModel.Instance.GetPlayer().grade + (int)AppUtils.getBaseFactor((int)BaseFactorType.PET_GRADE_OFFSET, 5);
        int lvMax2 = (int)AppUtils.getBaseFactor((int)BaseFactorType.PET_MAX_GRADE, 0);
        List<PetDto> temp = new List<PetDto>();

        foreach (var item in _petMaps)
        {
			//过滤掉非神兽
            if (item.Value.pet.variety == (int)PetVarietyType.GOD)
            {
                //过滤掉神兽等级已经满级满阶的;
                if (item.Value.cultivationId >= item.Value.pet.maxCultivationId
                    && (item.Value.grade >= lvMax || item.Value.grade >= lvMax2))
                {
                    continue;
                }
                // With isLower set, only gods whose cultivationId is at least ADVANCED_CULTIVATION
                // are kept.
                if (isLower)
                {
                    //筛选阶
                    if (item.Value.cultivationId >= (int)PetCultivationType.ADVANCED_CULTIVATION)
					{
                        temp.Add(item.Value);
                    }
                }
                else
                {
                    temp.Add(item.Value);
                }
            }
        }

        temp.Sort(PetCompare);
        return temp;
    }


    /// <summary>
    ///  获取神兽资质丹的材料享有哪些x
    /// </summary>
    /// <param name="withoutPet"></param>
    /// <param name="isGod"></param>
    /// <returns></returns>
    public List<PetDto> getMaterialPets(PetDto withoutPet, bool isGod = false)
    {
        List<PetDto> temp = new List<PetDto>();

        foreach (var item in _petMaps)
        {
            // Skips the target pet itself and every pet PlayerModel reports as in the battle line;
            // withoutPet must not be null.
            if (item.Value.id == withoutPet.id || PlayerModel.Instance.isPetInBattleLine(item.Value.id))
            {
                continue;
            }

            // Without isGod every remaining pet is offered, gods included; with isGod only gods
            // are offered.
            if (!isGod)
            {
                temp.Add(item.Value);
            }
            else if (item.Value.variety == (int)PetVarietyType.GOD)
            {
                temp.Add(item.Value);
            }
        }
        // Uses the material ordering, which runs in the opposite direction to the display
        // ordering.
        temp.Sort(MaterialPetCompare);

        return temp;
    }

    /// <summary>
    /// 获取出战之外得宠物列表
    /// </summary>
    /// <returns></returns>
    public List<PetDto> getOffLinePets()
    {
        List<PetDto> temp = new List<PetDto>();
        // Left unsorted, so the order follows dictionary enumeration.
        foreach (var item in _petMaps.Values)
        {
            if (!PlayerModel.Instance.isPetInBattleLine(item.id))
            {
                temp.Add(item);
            }
        }

        return temp;
    }

    /// <summary>
    /// 根据活动宠物筛选列表,过滤掉出战和筛选的宠物
    /// </summary>
    /// <returns></returns>
    public List<PetDto> getPetsByFilter(int petPopulation, List<LineupPetDto> filter1, List<LineupPetDto> filter2)
    {
        //活动宠物筛选列表
        List<PetDto> temp = new List<PetDto>();

        foreach (var item in _petMaps.Values)
        {
            // Pets whose template population is above petPopulation are never offered.
            if (item.pet.population <= petPopulation)
            {
                // One flag covers both filters, so a match in either keeps the pet out. Each
                // filter entry must carry a non-null petDto.
                bool tempFound = false;

                if (filter1 != null)
                {
                    for (int i = 0; i < filter1.Count; i++)
                    {
                        if (filter1[i].petDto.id == item.id)
                        {
                            tempFound = true;
                            break;
                        }
                    }

                    if (tempFound)
                    {
                        continue;
                    }
                }

                if (filter2 != null)
                {
                    for (int i = 0; i < filter2.Count; i++)
                    {
                        if (filter2[i].petDto.id == item.id)
                        {
                            tempFound = true;
                            break;
                        }
                    }
                }

                if (!tempFound)
                {
                    temp.Add(item);
                }
            }

        }
        temp.Sort(PetCompare);

        return temp;
    }

    /// <summary>
    /// 获取对应宠物的数量
    /// </summary>
    /// <param name="petId"></param>
    /// <returns></returns>
    public int GetPetCount(int petId)
    {
        int count = 0;

        // Counts copies of a template (petId) in the cage list rather than unique pets; example:
        // three pets of template 101 give 3.
        foreach (PetDto petDto in this._petCageDto.pets)
        {
            if (petDto.petId == petId)
            {
                count += 1;
            }
        }

        return count;
    }

    public int GetPetsCount()
    {
        return _petMaps.Count;
    }

    public bool isFull()
    {
        // Compares the map size with the cage DTO's capability, which setCapability can change
        // locally.
        return _petMaps.Count >= _petCageDto.capability;
    }

    public int getInitCapability()
    {
        return _petCageDto.initCapability;
    }

    public int getCapability()
    {
        // The only capacity getter guarded for the period before the first load; it returns 0.
        if (_petCageDto == null)
        {
            return 0;
        }
        return _petCageDto.capability;
    }

    public void setCapability(int capability)
    {
        // Changes only the cached DTO; isFull and isMaxCapability read the new value straight
        // away.
        this._petCageDto.capability = capability;
    }

    public int getMaxCapability()
    {
        return _petCageDto.maxCapability;
    }

    public bool isMaxCapability()
    {
        return _petCageDto.capability >= _petCageDto.maxCapability;
    }

    /// <summary>
    /// 通过Id查找宠物Dto
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public PetDto GetPetDto(string id)
    {
        PetDto dto = null;
        // TryGetValue leaves dto null for unknown ids; a null id throws from Dictionary.
        _petMaps.TryGetValue(id, out dto);

        return dto;
    }

    public void UpdateShortPet(ShortPetDto updatePetDto)
    {
        // Patches the cached object in place, so every holder of that reference sees the change;
        // unknown ids are ignored.
        PetDto petDto = GetPetDto(updatePetDto.id);

        if (petDto != null)
        {
            AppUtils.UpdatePetDtoInfoWithShortPet(petDto, updatePetDto);
        }
    }

    public void UpdateSimplePet(SimplePetDto updatePetDto)
    {
        PetDto petDto = GetPetDto(updatePetDto.id);

        if (petDto != null)
        {
            AppUtils.UpdatePetDtoInfo(petDto, updatePetDto);
        }
    }

    /// <summary>
    /// 加宠物经验值
    /// </summary>
    public void AddPetExp(string petId, int addExp)
    {
        // The lookup result is passed straight on, so an unknown id gives AppUtils.AddPetExp a
        // null pet.
        AppUtils.AddPetExp(GetPetDto(petId), addExp);
    }


    public void UpDatePet(PetDto dto)
    {
        PetDto petDto = GetPetDto(dto.id);

        if (petDto != null)
        {
            // Runs before the replacement, while the old object is still available for comparison
            // with the new one.
            AppUtils.ShowPetUpgradeInfo(petDto, dto);

            // Swaps in the new object for the map only; the cage list and the nature sets are left
            // as they were.
            _petMaps[dto.id] = dto;
        }
        // Checked whether or not the id was in the map, so the current pet follows the new object
        // either way.
        if (_currPet != null && _currPet.id == dto.id)
        {
            _currPet = dto;
            if (OnCurrPetUpDate != null)
                OnCurrPetUpDate();
        }
    }

    public List<PetDto> getPositivePets()
    {
        List<PetDto> temp = new List<PetDto>();

        // Enumerated in HashSet order, unsorted; ids missing from the map yield null entries.
        foreach (var item in _positivePets)
        {
            temp.Add(GetPetDto(item));
        }

        return temp;
    }

    public List<PetDto> getNegativePets()
    {
        List<PetDto> temp = new List<PetDto>();

        foreach (var item in _negativePets)
        {
            temp.Add(GetPetDto(item));
        }

        return temp;
    }

    public List<PetDto> getMixPositivePets()
    {
        // The pet's grade must reach both bounds. Example: min level 30, player grade 70 and
        // max-level config 20 give betweenGrade 50, so only pets of grade 50 or higher pass.
        int grade = AppUtils.GetStaticConfigValue((int)StaticConfigType.FEED_INTIMATE_MIN_LEVEL); //喂食亲密度最低等级限制
        List<PetDto> temp = new List<PetDto>();
        int betweenGrade = PlayerModel.Instance.GetPlayer().grade - AppUtils.GetStaticConfigValue((int)StaticConfigType.FEED_INTIMATE_MAX_LEVEL); //喂食亲密度必须低于主角等级配置
        foreach (string item in _positivePets)
        {
            PetDto dto = GetPetDto(item);
            if (dto.grade >= grade && dto.grade >= betweenGrade
                && dto.pet.materialValue != 0 //0是不能作为喂食材料
                && dto.variety != 1) //1是神兽
            {
                temp.Add(dto);
            }
        }
        temp.Sort(PetCompare);

        return temp;
    }

    public List<PetDto> getMixNegativePets()
    {
        int grade = AppUtils.GetStaticConfigValue((int)StaticConfigType.FEED_INTIMATE_MIN_LEVEL); //喂食亲密度最低等级限制
        List<PetDto> temp = new List<PetDto>();
        int betweenGrade = PlayerModel.Instance.GetPlayer().grade - AppUtils.GetStaticConfigValue((int)StaticConfigType.FEED_INTIMATE_MAX_LEVEL); //喂食亲密度必须低于主角等级配置
        foreach (string item in _negativePets)
        {
            // Same filter as getMixPositivePets, applied to the negative set; GetPetDto must find
            // every id, or dto.grade throws.
            PetDto dto = GetPetDto(item);
            if (dto.grade >= grade && dto.grade >= betweenGrade
                && dto.pet.materialValue != 0 //0是不能作为喂食材料
                && dto.variety != 1) //1是神兽
            {
                temp.Add(dto);
            }
        }
        temp.Sort(PetCompare);

        return temp;
    }

    /// <summary>
    /// 设置获得的宠物
    /// </summary>
    /// <param name="addPlayerPets"></param>
    public void addPet(List<PetDto> addPlayerPets)
    {
        foreach (PetDto dto in addPlayerPets)
        {
            // The cage list is updated only after a load, but the map and sets are updated in
            // every case.
            if (_petCageDto != null && _petCageDto.pets != null)
            {
                _petCageDto.pets.Add(dto);
            }
            _petMaps[dto.id] = dto;
            if (dto.nature == 1)
            {
                _positivePets.Add(dto.id);
            }
            else if (dto.nature == 2)
            {
                _negativePets.Add(dto.id);
            }
            else
            {
                _positivePets.Add(dto.id);
                _negativePets.Add(dto.id);
            }
        }
    }

    /// <summary>
    /// 丢生宠物的移除Func
    /// </summary>
    /// <param name="removePlayerPetIds"></param>
    public void removePet(List<string> removePlayerPetIds)
    {
        foreach (string petId in removePlayerPetIds)
        {
            // removePet(string) already calls RemovePetInfo, so each id reaches it twice: once
            // inside that call and once on the next line.
            removePet(petId);
            PlayerModel.Instance.RemovePetInfo(petId);
        }
    }

    /// <summary>
    /// 移除宠物
    /// </summary>
    /// <param name="petId"></param>
    public void removePet(string petId)
    {
        // Removing absent ids from the map and sets does nothing, but _petCageDto must already be
        // loaded for the scan below.
        _petMaps.Remove(petId);
        _positivePets.Remove(petId);
        _negativePets.Remove(petId);
        PetDto tempDel = null;

        // A linear search by id that removes only the first matching entry.
        foreach (PetDto dto in _petCageDto.pets)
        {
            if (dto.id == petId)
            {
                tempDel = dto;
                break;
            }
        }
        if (tempDel != null)
        {
            _petCageDto.pets.Remove(tempDel);
        }

        PlayerModel.Instance.RemovePetInfo(petId);
    }

    public com.obrevel.xy.modules.pet.dto.PetDto CurrPet
    {
        get
        {
            // Picks the first entry of the cage list and looks it up in the map. This needs that
            // list to be non-empty and its first id to be in the map whenever the map has entries.
            if (_currPet == null && _petMaps.Count > 0)
            {
                _currPet = _petMaps[_petCageDto.pets[0].id];
            }
            return _currPet;
        }
        set
        {
            // No check is made; setting null makes the next get reselect the first pet.
            _currPet = value;
        }
    }
    /// <summary>
    /// 出战列表里面的宠物
    /// 1. 按照角色1-5的顺序排列
    /// 替补：
    /// 2.根据对应宠物图片第四阶，同一阵容内的宠物按照品质从低到高的顺序排列
    /// 3. 根据变异宠物的属性排在第四阶后
    /// 没出战的宠物首先排列自己的变异宠物：
    /// 4.按照修业-->等级-->对应宠物图片第四阶，同一阵容内的宠物按照品质从低到高的顺序排列
    /// 5.稿件 
    /// 放生宠物列表：
    /// </summary>
    /// <param name="lhs"></param>
    /// <param name="rhs"></param>
    /// <returns></returns>
    public static int PetCompare(PetDto lhs, PetDto rhs)
    {
        // Display order has three tiers: first-lineup pets, then bench pets, then all others, with
        // PetVarietyTypeCompare inside each tier. A negative result puts lhs first.
        bool lBattleFirst = PlayerModel.Instance.isPetInBattleLineFirst(lhs.id);
        bool rBattleFirst = PlayerModel.Instance.isPetInBattleLineFirst(rhs.id);

        if (lBattleFirst && rBattleFirst)
        {
            return PetVarietyTypeCompare(lhs, rhs);
        }
        else if (lBattleFirst && !rBattleFirst)
        {
            return -1;
        }
        else if (!lBattleFirst && rBattleFirst)
        {
            return 1;
        }
        else if (!lBattleFirst && !rBattleFirst)
        {
            bool lBattleBench = PlayerModel.Instance.isPetInBattleLineBench(lhs.id);
            bool rBattleBench = PlayerModel.Instance.isPetInBattleLineBench(rhs.id);
            if (lBattleBench && rBattleBench)
            {
                return PetVarietyTypeCompare(lhs, rhs);
            }
            else if (lBattleBench && !rBattleBench)
            {
                return -1;
            }
            else if (!lBattleBench && rBattleBench)
            {
                return 1;
            }
            else if (!lBattleBench && !rBattleBench)
            {
                return PetVarietyTypeCompare(lhs, rhs);
            }
        }

        // Reached only if none of the four flag combinations above matched.
        return 0;
    }

    /// <summary>
    /// 根据Pet主角首位，之后按着pet的品质优先，其次等级（修业＝＝》＝＝》图片阶数排在第四阶后）
    /// </summary>
    /// <param name="lhs"></param>
    /// <param name="rhs"></param>
    /// <returns></returns>
    public static int PetVarietyTypeCompare(PetDto lhs, PetDto rhs)
    {
        // When the varieties differ, a MAIN lhs returns 1 and sorts later; any other lhs returns
        // -1.
        if (lhs.variety == rhs.variety)
        {
            if (lhs.variety == (int)PetVarietyType.MAIN)
            {
                //根据级别和种类进行排列
                return PetGradeLevelIdCompare(lhs, rhs);
            }
            else
            {
                // Reversed operands give descending grade; example: lhs grade 40 and rhs grade 55
                // give 55.CompareTo(40) = 1, so lhs sorts after rhs.
                int variant = rhs.grade.CompareTo(lhs.grade);
                if (variant == 0)
                {
                    variant = rhs.cultivationId.CompareTo(lhs.cultivationId);
                    if (variant == 0)
                    {
                        // Final tie-break on template id in ascending order.
                        return lhs.petId.CompareTo(rhs.petId);
                    }

                    return variant;
                }
                return variant;
            }          
        }
        else
        {
            if (lhs.variety == (int)PetVarietyType.MAIN)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
    }

    /// <summary>
    /// 根据宠物的级别或者按着宠物的种类进行排列
    /// </summary>
    /// <param name="lhs"></param>
    /// <param name="rhs"></param>
    /// <returns></returns>
    public static int PetGradeLevelIdCompare(PetDto lhs, PetDto rhs)
    {
        // Grade descending, then level descending, then template id ascending.
        int variant = rhs.grade.CompareTo(lhs.grade);
        if (variant == 0)
        {
            variant = rhs.level.CompareTo(lhs.level);
            if (variant == 0)
            {
                return lhs.petId.CompareTo(rhs.petId);
            }

            return variant;
        }
        return variant;
    }

    public static int PetRaceCompare(PetDto lhs, PetDto rhs)
    {
        // Ascending by raceId; no other comparer in this class calls it.
        return lhs.raceId.CompareTo(rhs.raceId);
    }

    public PetCageDto GetPetCageDto()
    {
        return _petCageDto;
    }

    /// <summary>
    /// 修改亲密度
    /// </summary>
    /// <param name="notify"></param>
    public void upDateIntimate(PetIntimateNotify notify)
    {
        // The PlayerModel refresh below runs even if the pet is not cached.
        PetDto dto = GetPetDto(notify.playerPetId);
        if (dto != null)
        {
            dto.intimate = notify.intimate;
        }
        PlayerModel.Instance.UpdatePetInfo();
    }

    public void UpdatePetDtoWhenTowerInAutoGame(LineupDto lineupDto_)
    {
        // Only ids already cached are replaced, with the lineup's own PetDto objects; new ids are
        // skipped, and the cage list is not touched.
        foreach (var item in lineupDto_.first)
        {
            PetDto petDto = GetPetDto(item.petDto.id);
            if (petDto == null)
            {
                continue;
            }

            _petMaps[item.petDto.id] = item.petDto;

            // The current pet is swapped silently; OnCurrPetUpDate is not raised here.
            if (_currPet != null && petDto.id == _currPet.id)
            {
                _currPet = item.petDto;
            }
        }

        foreach (var item in lineupDto_.bench)
        {
            // The bench gets the same replacement as the first lineup.
            PetDto petDto = GetPetDto(item.petDto.id);

            if (petDto == null)
            {
                
                continue;
            }

            _petMaps[item.petDto.id] = item.petDto;

            if (_currPet != null && petDto.id == _currPet.id)
            {
                _currPet = item.petDto;
            }
        }
    }

    /// <summary>
    /// 材料宠物的排序
    /// <summary>
    /// 修改排序顺序为：
    /// 按照主角-->出战-->替补-->非出战-->变异宠物属性（固定属性里面涉及了变异和非变异：
    /// 变异第四阶后始终置于第四阶后----->修业--->等级--->等级图片-->固定属性对比等--
    /// 宠物列表查看：
    /// 1.按照角色1-5的要求进行排序
    /// 替补：
    /// 2.根据对应宠物图片第四阶，同一阵容内的宠物按照品质从低到高的顺序排列
    /// 3.根据变异宠物的属性（固定属性里面涉及了变异和非变异属性）
    ///  宠物列表查看：
    /// 4.按照修业-->等级-->图片等级，同一阵容内的宠物按照品质从低到高的顺序排列
    /// 5. 固定属性。
    /// </summary>
    /// <param name="lhs"></param>
    /// <param name="rhs"></param>
    /// <returns></returns>
    public static int MaterialPetCompare(PetDto lhs, PetDto rhs)
    {
        // Reverses the display tiers: pets outside the battle line come first, then bench pets,
        // and first-lineup pets come last.
        bool lBattleFirst = PlayerModel.Instance.isPetInBattleLineFirst(lhs.id);
        bool rBattleFirst = PlayerModel.Instance.isPetInBattleLineFirst(rhs.id);

        if (lBattleFirst && rBattleFirst)
        {
            return MaterialPetVarietyTypeCompare(lhs, rhs);
        }
        else if (lBattleFirst && !rBattleFirst)
        {
            return 1;
        }
        else if (!lBattleFirst && rBattleFirst)
        {
            return -1;
        }
        else if (!lBattleFirst && !rBattleFirst)
        {
            bool lBattleBench = PlayerModel.Instance.isPetInBattleLineBench(lhs.id);
            bool rBattleBench = PlayerModel.Instance.isPetInBattleLineBench(rhs.id);
            if (lBattleBench && rBattleBench)
            {
                return MaterialPetVarietyTypeCompare(lhs, rhs);
            }
            else if (lBattleBench && !rBattleBench)
            {
                return 1;
            }
            else if (!lBattleBench && rBattleBench)
            {
                return -1;
            }
            else if (!lBattleBench && !rBattleBench)
            {
                return MaterialPetVarietyTypeCompare(lhs, rhs);
            }
        }

        return 0;
    }

    /// <summary>
    /// 宠物列表，第一排序是Pet按着宠物的品质（如果是变异宠物，始终优先置顶），然后按着提升修业----->等级
    /// </summary>
    /// <param name="lhs"></param>
    /// <param name="rhs"></param>
    /// <returns></returns>
    public static int MaterialPetVarietyTypeCompare(PetDto lhs, PetDto rhs)
    {
        // Inside a tier, different varieties put MAIN first (-1 when lhs is MAIN).
        if (lhs.variety == rhs.variety)
        {
            if (lhs.variety == (int)PetVarietyType.MAIN)
            {
                return MaterialPetGradeLevelIdCompare(lhs, rhs);
            }
            else
            {
                // For non-MAIN pets: cultivation ascending, then grade ascending, then template id
                // descending, so the least developed pets are listed first.
                int variant = lhs.cultivationId.CompareTo(rhs.cultivationId);
                if (variant == 0)
                {
                    variant = lhs.grade.CompareTo(rhs.grade);
                    if (variant == 0)
                    {
                        return rhs.petId.CompareTo(lhs.petId);
                    }

                    return variant;
                }
                return variant;
            }
        }
        else
        {
            if (lhs.variety == (int)PetVarietyType.MAIN)
            {
                return -1;
            }
            else
            {
                return 1;
            }            
        }
    }

    public static int MaterialPetGradeLevelIdCompare(PetDto lhs, PetDto rhs)
    {
        // Level ascending, then grade ascending, then template id descending. The key order and
        // direction are the reverse of PetGradeLevelIdCompare.
        int variant = lhs.level.CompareTo(rhs.level);
        if (variant == 0)
        {
            variant = lhs.grade.CompareTo(rhs.grade);
            if (variant == 0)
            {
                return rhs.petId.CompareTo(lhs.petId);
            }

            return variant;
        }
        return variant;
    }
}
