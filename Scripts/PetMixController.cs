/*
 * Runs a two-pet combining screen. The player fills a positive slot and a negative slot,
 * PetMixRule.mix produces candidates for up to three result cells, and picking a candidate sets
 * the material and silver cost, the property text and the inheritable skill list. upDateTip then
 * decides whether the mix button shows. Pressing mix checks the skill selection, takes off any
 * parent equipment through a chain of server requests, and then sends the compose request.
 * Taken-off items are gathered from packet-update notifications; once all expected ids have
 * arrived, they are worn again by the new pet on success or by the parents on failure.
 */
using System.Collections.Generic;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;
using UnityEngine;
using cn.gecko.broadcast;
using System;

/// <summary>
/// Lifecycle order matters: Awake loads the prefabs, Start builds the slot and result cells and
/// calls reset, and onCloseBtn removes the handlers that Start added.
/// </summary>
public class PetMixController : MonoBehaviour
{
    //--------------------------------------------[常量]
    private const int OpenSkillGrade = 1; //开放供用系统的等级
    //--------------------------------------------[缓存属性]
    public UIPanel petMixPanel;
    public PetMixPetInfoController petMixPetInfoController;
    public PetMixPetSkillController petMixPetSkillController;
    public GameObject lockGo;
    public UISprite effectSprite;
    public UILabel constLabel;
    public UIGrid newPetsGroup;
    public GameObject positivePos;
    public GameObject negativePos;
    public UILabel tipLabel;
    public UILabel tiplbl;
    public UICheckbox intimateCheckbox;
    public UIGrid skillGrid;
    public UIButton mixBtn;
    public UILabel petMixPropertyLabel;
    public ItemCell itemCell;
    public UILabel itemCountlbl;
    /// <summary>
    /// Accumulated Z angle of effectSprite. Update lowers it by 3 each frame and wraps it so it
    /// stays within (-360, 0].
    /// </summary>
    private float _effectRotateZ = 0;

    /// <summary>
    /// Static, so every instance shares it. It records the chooser page each slot was last picked
    /// from and is passed back to ProxyChosePet.Open, so the chooser reopens on that page.
    /// </summary>
    static private int PositivePetPage = 1;
    static private int NegativePetPage = 1;
    private PetTextureCell positiveSprite; //阳性精灵
    private PetTextureCell negativeSprite; //阴性精灵
    /// <summary>
    /// Holds exactly three cells, built in InitPetMixResult; showResultPet fills as many as the mix
    /// returns and clears the rest.
    /// </summary>
    private List<PetMixResultCell> resultList; //合成结果列表
    private List<PetTextureCell> _petList;

    //缓存合成数据
    private PetDto _positivePet;
    private PetDto _negativePet;
    /// <summary>
    /// Grows through addSkill and does not shrink; upDateSkillGroup clears surplus cells instead of
    /// destroying them, so they can be reused on the next refresh.
    /// </summary>
    private List<SkillCell> skillList; //技能cell列表
    /// <summary>
    /// Rebuilt on each upDateSkillGroup call: the result pet's own series come first with zero
    /// points, followed by any parent series not already present.
    /// </summary>
    private List<SkillSeriesDto> _skills;
    /// <summary>
    /// Material for the selected result. Its count is fixed at 1 for display, while _itemCount
    /// holds the number actually required.
    /// </summary>
    private PackItemDto _itemDto;
    /// <summary>
    /// Required material count; upDateTip compares it with the pack stock.
    /// </summary>
    private int _itemCount = 0;
    //消耗铜贝
    private int _const = 0;
    /// <summary>
    /// Read-only view of the positive slot; it is null when the slot is empty or after reset.
    /// </summary>
    public PetDto PositivePet
    {
        get
        {
            return _positivePet;
        }
    }
    public PetDto NegativePet
    {
        get
        {
            return _negativePet;
        }
    }

    /// <summary>
    /// Candidate chosen in OnResultPet. showResultPet sets it to null before recomputing, and when
    /// it is null upDateTip shows the no-result tip and hides the mix button.
    /// </summary>
    private PetDto _resultPet;

    /// <summary>
    /// The three prefabs are loaded in Awake. When one is null, Start, InitPetMixResult or addSkill
    /// logs the problem and returns without building cells.
    /// </summary>
    GameObject mPetTextureCellPrefab; //宠物材质prefab
    GameObject mSkillCell; //先天技能prefab
    GameObject mPetMixResultCell; //宠物合成结果prefab

    /// <summary>
    /// Number of selected skill cells, counted in onMixBtn; it must be between 1 and the result's
    /// population plus 2.
    /// </summary>
    private int _skillCount;
    /// <summary>
    /// Semicolon-joined ids of the selected skill series; selecting series 101 and 205 gives
    /// "101;205".
    /// </summary>
    private string _strSkills;
    private List<PackItemDto> _cache;
    /// <summary>
    /// Second pet waiting for its equipment to be taken off. It is set only when both parents wear
    /// equipment and is consumed by TakeoffSuccessed once the first takeoff succeeds.
    /// </summary>
    private PetDto _nextTakeOffPet;
    /// <summary>
    /// Unique ids of every item taken off in the current attempt, across both parents. Its count is
    /// the target that _takeoffEquips must reach before any re-wear is sent.
    /// </summary>
    private List<string> _takeoffEquipIds;
    /// <summary>
    /// Ids taken off the positive parent, kept separately so handleOldPetEquip can return each item
    /// to the pet it came from.
    /// </summary>
    private List<string> _positivePetEquips;
    private List<string> _negativePetEquips;
    /// <summary>
    /// Name of the result being composed, kept for the failure tip in onPetComposeSuccess.
    /// </summary>
    private string _mixPetName;
    /// <summary>
    /// Pack entries matched by OnPacketItemUpdate against _takeoffEquipIds; their pack index is
    /// what the wear requests send.
    /// </summary>
    private List<PackItemDto> _takeoffEquips;
    // Parents of the current attempt, kept so equipment can still be re-worn after reset.
    private PetDto _takeoffPositivePet;
    private PetDto _takeoffNegativePet;
    /// <summary>
    /// Set when the compose outcome arrives before all taken-off items have been notified;
    /// OnPacketItemUpdate then dresses the new pet once the counts match.
    /// </summary>
    private bool _NewPetCanEquip;
    /// <summary>
    /// Same deferral for returning equipment to the parents after a failed compose or a failed
    /// second takeoff.
    /// </summary>
    private bool _OldPetCanEquip;

    //锁定
    public UISprite positivePetLockSprite;
    public UISprite negativePetLockSprite;
    /// <summary>
    /// Parent chosen to appear as the result. showResultPet substitutes it for matching candidates,
    /// and petCompose sends its id when it is the selected result.
    /// </summary>
    private PetDto _lockPet;
    /// <summary>
    /// Static, so the choice is shared by all instances. The cost confirmation dialog opens only
    /// while this is true, and IsShowLockTip sets it from the dialog's don't-show-again checkbox.
    /// </summary>
    private static bool isShowLockTip;

    //性格
    public UISprite randomNatureCellSelectSprite;
    public UISprite mixNatureCellSelectSprite;
    /// <summary>
    /// Static flag for the mixed-nature confirmation dialog, set through IsShowNatureTip in the
    /// same way as isShowLockTip.
    /// </summary>
    private static bool isShowNatureTip;
    /// <summary>
    /// 3 means random nature, set by OnRandomNatureCell; 0 means mixed nature, set by
    /// OnMixNatureCell. Any value other than 3 makes upDateTip charge the mixed-nature item, and
    /// the value is sent with the compose request.
    /// </summary>
    private int _resultNature = 3;

    /// <summary>
    /// Awake runs before Start, so the prefabs are ready when Start builds the slot cells and
    /// result cells.
    /// </summary>
    private void Awake()
    {
        mPetTextureCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellPrefab") as GameObject;
        mSkillCell = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/PetMix/SkillCell") as GameObject;
        mPetMixResultCell = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/PetMix/PetMixResultCell") as GameObject;
    }

    void Update()
    {
        // The step is per frame rather than per second, so the spin speed depends on frame rate.
        // For example, -358 drops to -361 and wraps to -1.
        _effectRotateZ -=3;
        if (_effectRotateZ <= -360f)
        {
            _effectRotateZ += 360f;
        }
        effectSprite.gameObject.transform.localRotation = Quaternion.Euler(0f, 0f, _effectRotateZ);
    }

    void Start()
    {
        // Removed again in onCloseBtn. Without it, toggling the gold-for-intimacy box would not
        // recheck whether mixing is allowed.
        intimateCheckbox.onStateChange += OnIntimateCheckboxStateChange;
        petMixPetInfoController.Close();
        petMixPetSkillController.Close();
        _petList = new List<PetTextureCell>();
        skillList = new List<SkillCell>();
        // If the slot prefab is missing, everything after this check is skipped, including
        // building the result cells and calling reset.
        GameObject prefab = mPetTextureCellPrefab;
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null");
            return;
        }
        GameObject positiveCell = NGUITools.AddChild(positivePos, prefab);
        positiveSprite = positiveCell.GetComponent<PetTextureCell>();
        GameObject negativeCell = NGUITools.AddChild(negativePos, prefab);
        negativeSprite = negativeCell.GetComponent<PetTextureCell>();

        // The result cells must exist before reset runs, because reset calls clearResult, which
        // walks resultList.
        InitPetMixResult();
        // Assignment replaces any previous handler instead of adding one; this callback is how
        // taken-off equipment is collected. onCloseBtn sets it back to null.
        PacketModel.Instance.onPacketItemUpdateNotify = OnPacketItemUpdate;
        reset();
    }

    /// <summary>
    /// 初始化合成结果实例
    /// </summary>
    private void InitPetMixResult()
    {
        resultList = new List<PetMixResultCell>();
        GameObject prefab = mPetMixResultCell;
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null");
            return;
        }
        // Three fixed cells; showResultPet never shows more candidates than this, even if the mix
        // returns more.
        for (int i = 0; i < 3; i++)
        {
            GameObject obj_result = NGUITools.AddChild(newPetsGroup.gameObject, prefab);
            PetMixResultCell petMixResultCell = obj_result.GetComponent<PetMixResultCell>();
            resultList.Add(petMixResultCell);
            newPetsGroup.Reposition();
        }
    }

    //重置内容
    private void reset()
    {
        // Shows the panel and empties both slots before calling upDateTip, so upDateTip takes its
        // missing-parent branch and hides the mix button. The nature goes back to random, any lock
        // is cleared, and lockGo is hidden.
        petMixPanel.gameObject.SetActive(true);
        positiveSprite.clear();
        negativeSprite.clear();
        _positivePet = null;
        _negativePet = null;
        intimateCheckbox.isChecked = false;
        NGUITools.SetActiveSelf(intimateCheckbox.gameObject, false);
        clearResult();
        upDateTip();
        OnRandomNatureCell();
        UnLockAllPet();
        // lockGo is turned on when the mix button is pressed and off whenever the attempt ends or
        // is abandoned.
        lockGo.SetActive(false);
    }


    // 显示选择的结果妖宠
    public void OnResultPet(PetDto dto)
    {
        _resultPet = dto;
        foreach (PetMixResultCell cell in resultList)
        {
            if (cell.getData() != null && cell.getData().petId == dto.petId)
            {
                cell.SetSelect(true);
                if (PetMixRule.Special)
                {
                    if (PetMixRule.ComposePetId == dto.petId)
                    {
                        setMixItem(PetMixRule.ComposeMaterialId, PetMixRule.ComposeMaterialNum, dto.pet.composeDeSilver, dto.level);
                    }
                    else
                    {
                        setMixItem(dto.pet.composeMateridlId, dto.pet.composeMaterialNum, dto.pet.composeDeSilver, dto.level);
                    }
                }
                else
                {
                    setMixItem(dto.pet.composeMateridlId, dto.pet.composeMaterialNum, dto.pet.composeDeSilver, dto.level);
                }
            }
            else
            {
                cell.SetSelect(false);
            }
        }
        string text = AppUtils.createColorText(I18nMessagesManager.gettext("种族:"), (int)pet_des_color.font_color) + AppUtils.createColorText(_resultPet.race.name, (int)selected_color.lable_color) + "        ";
        // A level of 0 or below shows the grade label with no value.
        if (_resultPet.level > 0)
        {
            text = text + AppUtils.createColorText(I18nMessagesManager.gettext("品阶:"), (int)pet_des_color.font_color) +
                AppUtils.createColorText(string.Empty + _resultPet.level, (int)selected_color.lable_color) + "          ";
        }
        else
        {
            text = text + AppUtils.createColorText(I18nMessagesManager.gettext("品阶:"), (int)pet_des_color.font_color) + "          ";
        }
        // Population 1 shows small, 2 shows medium, and any other value shows large.
        if (_resultPet.pet.population == 1)
        {
            text = text + AppUtils.createColorText(I18nMessagesManager.gettext("体型:"), (int)pet_des_color.font_color) +
                AppUtils.createColorText(I18nMessagesManager.gettext("小"), (int)selected_color.lable_color) + "     ";
        }
        else if (_resultPet.pet.population == 2)
        {
            text = text + AppUtils.createColorText(I18nMessagesManager.gettext("体型:"), (int)pet_des_color.font_color) +
                AppUtils.createColorText(I18nMessagesManager.gettext("中"), (int)selected_color.lable_color) + "     ";
        }
        else
        {
            text = text + AppUtils.createColorText(I18nMessagesManager.gettext("体型:"), (int)pet_des_color.font_color) +
                AppUtils.createColorText(I18nMessagesManager.gettext("大"), (int)selected_color.lable_color) + "     ";
        }

        string trickName = string.Empty;
        // Trick ids missing from DataCache are skipped. For tricks A and B the loop builds "A,B,",
        // and the trailing comma is trimmed to "A,B"; if nothing resolves, the no-tricks text is
        // shown.
        foreach (int tid in _resultPet.pet.trickId)
        {
            Trick trick = DataCache.getDtoByCls<Trick>(tid) as Trick;
            if (trick != null)
            {
                trickName = trickName + trick.name + ",";
            }
        }
        if (trickName.Length > 0)
        {
            trickName = trickName.Substring(0, trickName.Length - 1);
            text = text + AppUtils.createColorText(I18nMessagesManager.gettext("特技:"), (int)pet_des_color.font_color) +
                AppUtils.createColorText(trickName, (int)selected_color.lable_color);
        }
        else
        {
            text = text + AppUtils.createColorText(I18nMessagesManager.gettext("特技:"), (int)pet_des_color.font_color) +
                AppUtils.createColorText(I18nMessagesManager.gettext("无特技"), (int)selected_color.lable_color);
        }
        petMixPropertyLabel.text = text;

        // Below OpenSkillGrade an empty list goes to upDateSkillGroup, so only the result's own
        // skill series are listed.
        List<PetDto> pets = new List<PetDto>();
        if (PlayerModel.Instance.GetPlayer().grade >= OpenSkillGrade)
        {
            pets.Add(_positivePet);
            pets.Add(_negativePet);
        }
        upDateSkillGroup(pets);
        upDateTip();
    }

    /// <summary>
    /// 查看妖灵属性
    /// </summary>
    /// <param name="dto"></param>
    private void OnShowPetInfo(PetDto dto)
    {
        petMixPetInfoController.Show(dto);
    }

    /// <summary>
    /// 更新继承技能组
    /// </summary>
    /// <param name="pets"></param>
    private void upDateSkillGroup(List<PetDto> pets)
    {
        if (_skills == null)
        {
            _skills = new List<SkillSeriesDto>();
        }
        else
        {
            _skills.Clear();
        }
        if (_resultPet != null)
        {
            // The result's own series are added with 0 points, so any parent entry of the same
            // series with positive points replaces them.
            foreach (int skillId in _resultPet.pet.skillSeriesId)
            {
                SkillSeriesDto dto = new SkillSeriesDto();
                dto.skillPoint = 0;
                dto.skillSeriesId = skillId;
                _skills.Add(dto);
            }
        }
        foreach (PetDto pet in pets)
        {
            if (pet == null)
            {
                continue;
            }
            if (pet.petSkillDto == null)
            {
                continue;
            }
            foreach (SkillSeriesDto dto in pet.petSkillDto.skillSeriesDtos)
            {
                bool isContains = false;
                // Duplicate series keep the entry with the most points, and ties keep the earlier
                // one. For example, the result has series 7 at 0, the positive parent has 7 at 30
                // and the negative parent has 7 at 50: the slot ends up holding the negative
                // parent's dto with 50 points.
                for (int i = 0; i < _skills.Count; i++)
                {
                    if (_skills[i].skillSeriesId == dto.skillSeriesId)
                    {
                        isContains = true;
                        if (dto.skillPoint > _skills[i].skillPoint) // 选择熟练度最高的组合技
                        {
                            // Stores the parent's own dto object in place of the existing entry.
                            _skills[i] = dto;
                        }
                        break;
                    }
                }
                if (!isContains)
                {
                    _skills.Add(dto);
                }
            }
        }
        // Walks up to the larger of the two counts: existing cells are refilled, missing cells are
        // created through addSkill, and surplus cells are cleared.
        int count = Math.Max(skillList.Count, _skills.Count);
        for (int i = 0; i < count; i++)
        {
            if (i < _skills.Count)
            {
                if (i < skillList.Count)
                {
                    skillList[i].setData(_skills[i], OnShowPetSkillInfo);
                }
                else
                {
                    addSkill(_skills[i]);
                }
            }
            else
            {
                skillList[i].clear();
            }
        }
        if (PlayerModel.Instance.GetPlayer().grade >= OpenSkillGrade)
        {
            // The keepable skill count is population plus 2; population 2 allows 4. onMixBtn
            // enforces the same limit.
            int i = _resultPet.pet.population + 2;
            tipLabel.text = AppUtils.toText(I18nMessagesManager.gettext("※可保留{}个技能"), i.ToString());
        }
        else
        {
            tipLabel.text = AppUtils.toText(I18nMessagesManager.gettext("{}级开启技能继承"), OpenSkillGrade.ToString());
        }
    }

    /// <summary>
    /// 使用阳性妖宠
    /// </summary>
    /// <param name="dto"></param>
    public void OnShowPositivePet(PetDto dto, int page)
    {
        petMixPanel.gameObject.SetActive(true);
        PositivePetPage = page;
        if (dto == null)
        {
            GuideManager.Instance.KeepPetMixGuide();
            return;
        }
        UnLockAllPet();
        if (_negativePet != null && dto.id == _negativePet.id)
        {
            _negativePet = null;
            negativeSprite.clear();
        }
        // Clicking the slot reopens the chooser through the onPositivePet(PetDto) overload.
        positiveSprite.setData(dto, onPositivePet, false);
        _positivePet = dto;
        showResultPet();
        GuideManager.Instance.KeepPetMixGuide();
    }
    /// <summary>
    /// 使用阴性妖宠
    /// </summary>
    /// <param name="dto"></param>
    public void OnShowNegativePet(PetDto dto, int page)
    {
        petMixPanel.gameObject.SetActive(true);
        NegativePetPage = page;
        if (dto == null)
        {
            GuideManager.Instance.KeepPetMixGuide();
            return;
        }
        UnLockAllPet();
        if (_positivePet != null && dto.id == _positivePet.id)
        {
            _positivePet = null;
            positiveSprite.clear();
        }
        negativeSprite.setData(dto, onNegativePet, false);
        _negativePet = dto;
        showResultPet();
        GuideManager.Instance.KeepPetMixGuide();
    }

    /// <summary>
    /// Recomputes the candidates from both parents and fills the result cells, then auto-selects
    /// the first candidate.
    /// </summary>
    private void showResultPet()
    {
        _resultPet = null;
        // With either slot empty, the results are cleared and upDateTip shows the missing-parent
        // tip.
        if (_positivePet == null || _negativePet == null)
        {
            clearResult();
            upDateTip();
            return;
        }
        // Same pet in both slots: the results are cleared and the method returns without calling
        // upDateTip.
        if (_positivePet.id == _negativePet.id)
        {
            clearResult();
            return;
        }
        List<PetDto> results = PetMixRule.mix(_positivePet, _negativePet);
        for (int i = 0; i < resultList.Count; i++)
        {
            PetMixResultCell cell = resultList[i];
            if (i < results.Count)
            {
                // _lockPet is read again on each iteration, so after UnLockAllPet runs inside the
                // loop, the remaining cells use the plain branch.
                if (_lockPet != null)
                {
                    PetDto dto = results[i];
                    // With a single candidate, a lock on a different species replaces it with a
                    // dto built from the lock pet at that candidate's degree. If the lock pet is
                    // already the candidate, a tip is shown and the lock is released.
                    if (results.Count == 1)
                    {
                        if (_lockPet.petId != dto.petId)
                        {
                            results[i] = PetMixRule.createPetDto(_lockPet.pet, dto.degree); 
                            cell.setData(results[i], OnResultPet, OnShowPetInfo);
                        }
                        else
                        {
                            TipManager.AddRedTip(I18nMessagesManager.gettext("锁定妖灵已经在合成结果中,无需锁定"));
                            UnLockAllPet();
                        }
                    }
                    else
                    {
                        // With several candidates, only those of the lock pet's race are replaced.
                        // If two candidates share that race, both cells show the lock pet at their
                        // own degrees.
                        if (dto.raceId == _lockPet.raceId)
                        {
                            if (_lockPet.petId != dto.petId)
                            {
                                results[i] = PetMixRule.createPetDto(_lockPet.pet, dto.degree);
                                cell.setData(results[i], OnResultPet, OnShowPetInfo);
                            }
                            else
                            {
                                TipManager.AddRedTip(I18nMessagesManager.gettext("锁定妖灵已经在合成结果中,无需锁定"));
                                UnLockAllPet();
                            }
                        }
                        else
                        {
                            cell.setData(dto,OnResultPet, OnShowPetInfo);
                        }
                    }
                }
                else
                {
                    cell.setData(results[i], OnResultPet, OnShowPetInfo);
                }
            }
            else
            {
                cell.clear();
            }
        }
        // Because results[i] was overwritten during substitution, the auto-selected first
        // candidate is the substituted dto when index 0 was replaced.
        if (results.Count > 0)
        {
            OnResultPet(results[0]);
        }
        upDateTip();
    }
    /// <summary>
    /// 显示消耗道具
    /// </summary>
    /// <param name="id"></param>
    /// <param name="count"></param>
    /// <param name="cost"></param>
    /// <param name="level"></param>
    private void setMixItem(int id, int count, int cost, int level)
    {
        _itemDto = new PackItemDto();
        _itemDto.itemId = id;
        _itemDto.count = 1; //固定显示1
        _itemCount = count;
        _const = cost;
        // When the id does not resolve to an item, the item cell is hidden. A nonzero id then
        // raises a tip, while id 0 passes silently as no material.
        if (_itemDto.item != null)
        {
            itemCell.gameObject.SetActive(true);
            itemCell.setData(_itemDto);
            int itemNum = PacketModel.Instance.getPropNumByID(_itemDto.itemId);
            itemCountlbl.text = AppUtils.createColorText(itemNum.ToString(), "FF3535") + "/" + count;
        }
        else
        {
            itemCell.gameObject.SetActive(false);
            itemCountlbl.text = string.Empty;
            if (_itemDto.itemId != 0)
            {
                TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("物品id={},没有数据"), string.Empty + _itemDto.itemId));
            }
        }
        // The cost is also stored in _const, which upDateTip compares with the player's silver.
        constLabel.text = string.Empty + cost;
    }

    /// <summary>
    /// 清除合成结果
    /// </summary>
    private void clearResult()
    {
        tipLabel.text = string.Empty;
        foreach (PetMixResultCell cell in resultList)
        {
            cell.clear();
        }
        foreach (SkillCell cell in skillList)
        {
            cell.clear();
        }
        petMixPropertyLabel.text = string.Empty;
    }

    /// <summary>
    /// 添加技能cell
    /// </summary>
    /// <param name="dto"></param>
    public void addSkill(SkillSeriesDto dto)
    {
        // The new cell is appended to skillList, so later refreshes reuse it instead of creating
        // another.
        GameObject prefab = mSkillCell;
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null");
            return;
        }
        GameObject skillObj = NGUITools.AddChild(skillGrid.gameObject, prefab);
        SkillCell cell = skillObj.GetComponent<SkillCell>();
        skillList.Add(cell);
        cell.setData(dto, OnShowPetSkillInfo);
        skillGrid.Reposition();
    }

    /// <summary>
    /// 查看技能详情
    /// </summary>
    /// <param name="dto"></param>
    private void OnShowPetSkillInfo(SkillSeriesDto dto)
    {
        petMixPetSkillController.Show(dto);
    }

    /// <summary>
    /// 清除预览霸妖内容
    /// </summary>
    public void clearPetContent()
    {
        // Destroys every cell in _petList and empties the list.
        foreach (PetTextureCell cell in _petList)
        {
            NGUITools.Destroy(cell.gameObject);
        }
        _petList.Clear();
    }

    //设置阳性妖宠
    public void onPositivePet()
    {
        // The pet in the negative slot is removed from the candidate list so it cannot be chosen
        // for both slots. The panel is hidden while the chooser is open, and OnShowPositivePet
        // shows it again.
        List<PetDto> pets = PetCageModel.Instance.getMixPositivePets();
        pets.Remove(_negativePet);
        if (pets.Count > 0)
        { 
            petMixPanel.gameObject.SetActive(false);
            // The hint repeats the level lower limit read from static config, with 0 as the
            // fallback.
            ProxyChosePet.Open(pets, OnShowPositivePet, false, AppUtils.toText(I18nMessagesManager.gettext("妖灵{}级以上，所需亲密度和品阶相关"), AppUtils.GetStaticConfigValue((int)BaseFactor.PetComposeLevelLowerLimit, 0).ToString()), PositivePetPage, false);
            ProxyChosePet.SetPetMixSelectTips(_negativePet);
        }
        else
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("您没有符合条件的阳性妖宠"));
        }
    }
    /// <summary>
    /// Overload matching the slot cell's click callback; it ignores the clicked dto and opens the
    /// chooser.
    /// </summary>
    public void onPositivePet(PetDto dto)
    {
        onPositivePet();
    }
    //设置阴性妖宠
    public void onNegativePet()
    {
        List<PetDto> pets = PetCageModel.Instance.getMixNegativePets();
        pets.Remove(_positivePet);
        if (pets.Count > 0)
        {
            petMixPanel.gameObject.SetActive(false);
            ProxyChosePet.Open(pets, OnShowNegativePet, false, AppUtils.toText(I18nMessagesManager.gettext("妖灵{}级以上，所需亲密度和品阶相关"), AppUtils.GetStaticConfigValue((int)BaseFactor.PetComposeLevelLowerLimit, 0).ToString()), NegativePetPage, false);
            ProxyChosePet.SetPetMixSelectTips(_positivePet);
        }
        else
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("您没有符合条件的阴性妖宠"));
        }
    }
    public void onNegativePet(PetDto dto)
    {
        onNegativePet();
    }
    //监听阴性妖宠选择后刷新
    private void upDateTip()
    {
        if (_positivePet != null && _negativePet != null)
        {
            if (_positivePet.id == _negativePet.id)
            {
                tiplbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("阴阳二个位置的妖灵不能相同"), "FF0000");
                mixBtn.gameObject.SetActive(false);
                return;
            }
            // _const holds the cost from the last setMixItem call.
            if (PlayerModel.Instance.GetPlayer().wealth.silver < _const)
            {
                tiplbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("您的铜贝不足"), "FF0000");
                mixBtn.gameObject.SetActive(false);
                return;
            }
            // The material check runs only when the material id resolves to an item.
            if (_itemDto != null && _itemDto.item != null)
            {
                if (_itemCount > PacketModel.Instance.getPropNumByID(_itemDto.itemId))
                {
                    tiplbl.text = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("您的物品{}不足"), _itemDto.item.name), "FF0000");
                    mixBtn.gameObject.SetActive(false);
                    return;
                }
            }
            if (_resultPet != null)
            {
                string message = string.Empty;
                int intimate = 0;
                // The intimacy shortfall is summed over both parents. If the positive parent needs
                // 100 and has 80, and the negative parent needs 50 and has 45, the total is 25.
                if (_positivePet.intimate < _positivePet.pet.composeIntimate)
                {
                    message = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("{}亲密度不足{}"), _positivePet.name, _positivePet.pet.composeIntimate.ToString()), "FF0000");
                    intimate += (_positivePet.pet.composeIntimate - _positivePet.intimate);
                }
                if (_negativePet.intimate < _negativePet.pet.composeIntimate)
                {
                    if (message.Length > 0)
                    {
                        message += AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext(",{}亲密度不足{}"), _negativePet.name, _negativePet.pet.composeIntimate.ToString()), "FF0000");
                    }
                    else
                    {
                        message = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("{}亲密度不足{}"), _negativePet.name, _negativePet.pet.composeIntimate.ToString()), "FF0000");
                    }
                    intimate += (_negativePet.pet.composeIntimate - _negativePet.intimate);
                }
                int intimateCost = 0;
                if (intimate > 0)
                {
                    // Gold is the IntimateCost factor times the shortfall, rounded up; with a
                    // factor of 1.5 and a shortfall of 25, 37.5 becomes 38.
                    float gold = AppUtils.getBaseFactor((int)BaseFactor.IntimateCost) * intimate;
                    intimateCost = (int)Math.Ceiling(gold);
                    // The checkbox is shown only while there is a shortfall; hiding it does not
                    // change isChecked.
                    NGUITools.SetActiveSelf(intimateCheckbox.gameObject, true);
                    intimateCheckbox.GetComponentInChildren<UILabel>().text = AppUtils.toText(I18nMessagesManager.gettext("花费{}元宝补足亲密度"), intimateCost.ToString());
                }
                else
                {
                    NGUITools.SetActiveSelf(intimateCheckbox.gameObject, false);
                }
                if (message.Length > 0)
                {
                    // With a shortfall and the box unchecked, mixing is blocked. With it checked,
                    // the gold cost must pass AppUtils.CheckGoldPass before continuing.
                    if (!intimateCheckbox.isChecked)
                    {
                        mixBtn.gameObject.SetActive(false);
                        tiplbl.text = message;
                        return;
                    }
                    if (!AppUtils.CheckGoldPass(intimateCost, true))
                    {
                        tiplbl.text = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("合成妖灵需要{}元宝"), intimateCost.ToString()), "FF0000");
                        mixBtn.gameObject.SetActive(false);
                        return;
                    }
                    message = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("合成妖灵需要{}元宝"), intimateCost.ToString()), "5dc82d");
                }
                //选择混元宠物
                bool isContinue = false;
                // Running gold total. It starts at the intimacy cost, and the buy price of each
                // missing item (mixed-nature, then lock) is added and checked against the player's
                // gold. For example, 38 for intimacy plus a 50 item price gives 88.
                int everyTimeIsToUseGoldcount = intimateCost;
                RealItem item = null;
                // The mixed-nature item is charged only when the nature choice is not random.
                if (_resultNature != 3)
                {
                    int itemNum = (int)AppUtils.getBaseFactor((int)BaseFactor.PetMixGradeItemId);
                    item = (GeneralItem)DataCache.getDtoByCls<GeneralItem>(itemNum) as RealItem;
                    if (PacketModel.Instance.getPropNumByID(itemNum) <= 0)
                    {
                        if (item != null)
                        {
                            // When the nature item is the first gold cost and the player cannot
                            // afford it, the code only sets isContinue. The lock-cost section
                            // below still runs and can overwrite the tip, and the method exits at
                            // the isContinue check after it.
                            if (everyTimeIsToUseGoldcount == 0)
                            {
                                everyTimeIsToUseGoldcount += item.buyPrice;
                                if (!AppUtils.CheckGoldPass(everyTimeIsToUseGoldcount, true))
                                {
                                    tiplbl.text = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("选择混元宠物需要消耗{}或{}元宝"), item.name, everyTimeIsToUseGoldcount.ToString()), "FF0000");
                                    mixBtn.gameObject.SetActive(false);
                                    isContinue = true;
                                }
                                else
                                {
                                    message = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("选择混元宠物需要{}元宝"), everyTimeIsToUseGoldcount.ToString()), "5dc82d");
                                }
                            }
                            else
                            {
                                everyTimeIsToUseGoldcount += item.buyPrice;
                                if (!AppUtils.CheckGoldPass(everyTimeIsToUseGoldcount, true))
                                {
                                    if (item != null)
                                    {
                                        tiplbl.text = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("合成妖灵需要{}或{}元宝"), item.name, everyTimeIsToUseGoldcount.ToString()), "FF0000");
                                    }
                                    else
                                    {
                                        tiplbl.text = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("合成妖灵需要{}或{}元宝"), I18nMessagesManager.gettext("神秘物品"), everyTimeIsToUseGoldcount.ToString()), "FF0000");
                                    }
                                    mixBtn.gameObject.SetActive(false);
                                    return;
                                }
                                message = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("合成妖灵需要{}元宝"), everyTimeIsToUseGoldcount.ToString()), "5dc82d");
                            }
                        }
                        else
                        {
                            tiplbl.text = AppUtils.toText(I18nMessagesManager.gettext("当前数据表填写的消耗物品 id = {},数据有误,请检查数据"), itemNum.ToString());
                            mixBtn.gameObject.SetActive(false);
                            return;
                        }
                    }
                    else
                    {
                        // The item is in the pack, so it is consumed and no gold is added.
                        message = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("选择混元宠物需要消耗{}"), item.name), "5dc82d");
                    }
                }

                //锁定宠物作为合成结果需要消耗的道具
                if (_lockPet != null && _lockPet.petId == _resultPet.petId)
                {
                    int itemNum = (int)AppUtils.getBaseFactor((int)BaseFactor.MaterialLockCost);
                    RealItem item1 = (GeneralItem)DataCache.getDtoByCls<GeneralItem>(itemNum) as RealItem;
                    if (PacketModel.Instance.getPropNumByID(itemNum) <= 0)
                    {
                        if (item1 != null)
                        {
                            if (everyTimeIsToUseGoldcount == 0)
                            {
                                everyTimeIsToUseGoldcount += item1.buyPrice;
                                if (!AppUtils.CheckGoldPass(everyTimeIsToUseGoldcount, true))
                                {
                                    tiplbl.text = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("锁定宠物需要消耗{}或{}元宝"), item1.name, everyTimeIsToUseGoldcount.ToString()), "FF0000");
                                    mixBtn.gameObject.SetActive(false);
                                    return;
                                }
                                message = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("锁定宠物需要消耗{}元宝"), everyTimeIsToUseGoldcount.ToString()), "5dc82d");
                            }
                            else
                            {
                                everyTimeIsToUseGoldcount += item1.buyPrice;
                                if (!AppUtils.CheckGoldPass(everyTimeIsToUseGoldcount, true))
                                {
                                    if (item != null)
                                    {
                                        tiplbl.text = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("合成妖灵需要{},{}或{}元宝"), item.name, item1.name, everyTimeIsToUseGoldcount.ToString()), "FF0000");
                                    }
                                    else
                                    {
                                        tiplbl.text = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("合成妖灵需要{},{}或{}元宝"), I18nMessagesManager.gettext("神秘物品"), item1.name, everyTimeIsToUseGoldcount.ToString()), "FF0000");
                                    }
                                    mixBtn.gameObject.SetActive(false);
                                    return;
                                }
                                message = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("合成妖灵需要{}元宝"), everyTimeIsToUseGoldcount.ToString()), "5dc82d");
                            }
                        }
                        else
                        {
                            tiplbl.text = AppUtils.toText(I18nMessagesManager.gettext("当前数据表填写的消耗物品 id = {},数据有误,请检查数据"), itemNum.ToString());
                            mixBtn.gameObject.SetActive(false);
                            return;
                        }
                    }
                    else
                    {
                        // The lock item is in the pack, so its name is appended to any message
                        // already built.
                        if (message.Length > 0)
                        {
                            message += AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext(",锁定宠物需要消耗{}"), item1.name), "5dc82d");
                        }
                        else
                        {
                            message = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("锁定宠物需要消耗{}"), item1.name), "5dc82d");
                        }
                    }
                }
                if (isContinue)
                {
                    return;
                }
                // Reaching this point means every check passed, so the button is shown with the
                // last cost message, if any.
                if (message.Length > 0)
                {
                    tiplbl.text = message;
                }
                else
                {
                    tiplbl.text = string.Empty;
                }
                mixBtn.gameObject.SetActive(true);
            }
            else if (_resultPet == null)
            {
                tiplbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("没有合成结果"), "FF0000");
                mixBtn.gameObject.SetActive(false);
            }
        }
        else
        {
            // Only one slot is filled: that pet's intimacy shortfall is shown if it has one,
            // otherwise the generic level-limit hint. The material display and button are hidden.
            if (_positivePet != null && _positivePet.intimate < _positivePet.pet.composeIntimate)
            {
                tiplbl.text = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("{}亲密度不足{}"), _positivePet.name, _positivePet.pet.composeIntimate.ToString()), "FF0000");
            }
            else if (_negativePet != null && _negativePet.intimate < _negativePet.pet.composeIntimate)
            {
                tiplbl.text = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("{}亲密度不足{}"), _negativePet.name, _negativePet.pet.composeIntimate.ToString()), "FF0000");
            }
            else
            {
                tiplbl.text = AppUtils.createColorText(AppUtils.toText(I18nMessagesManager.gettext("妖灵{}级以上，所需亲密度和品阶相关"), AppUtils.GetStaticConfigValue((int)BaseFactor.PetComposeLevelLowerLimit, 0).ToString()), "FF0000");
            }
            
            itemCountlbl.text = string.Empty;
            itemCell.gameObject.SetActive(false);
            mixBtn.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Rechecks readiness, so ticking the box can enable mixing paid for with gold.
    /// </summary>
    private void OnIntimateCheckboxStateChange(bool b)
    {
        upDateTip();
    }
    /// <summary>
    /// Turns on lockGo, resets the per-attempt lists and collects the selected skills. It requires
    /// at least one skill and no more than population plus 2 (3 for population 1). If neither
    /// parent wears equipment, it composes at once; otherwise it starts the takeoff chain.
    /// </summary>
    private void onMixBtn()
    {
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("玲珑洞天"), I18nMessagesManager.gettext("点击合成按钮"));
        lockGo.SetActive(true);
        PetDto negativePetDto = _negativePet;
        PetDto positivePetDto = _positivePet;
        if (_cache == null)
        {
            _cache = new List<PackItemDto>();
        }
        else
        {
            _cache.Clear();
        }
        if (_takeoffEquipIds == null)
        {
            _takeoffEquipIds = new List<string>();
        }
        else
        {
            _takeoffEquipIds.Clear();
        }
        if (_positivePetEquips == null)
        {
            _positivePetEquips = new List<string>();
        }
        else
        {
            _positivePetEquips.Clear();
        }
        if (_negativePetEquips == null)
        {
            _negativePetEquips = new List<string>();
        }
        else
        {
            _negativePetEquips.Clear();
        }
        _skillCount = 0;
        _strSkills = string.Empty;
        foreach (SkillCell cell in skillList)
        {
            if (cell.isSelected())
            {
                _skillCount++;
                _strSkills = _strSkills + cell.getData().skillSeriesId + ";";
            }
        }
        if (_strSkills.Length > 0)
        {
            _strSkills = _strSkills.Substring(0, _strSkills.Length - 1);
        }
        int count = _resultPet.pet.population + 2;
        if (_skillCount == 0)
        {
            TipManager.AddGreenTip(I18nMessagesManager.gettext("请选择技能"));
            lockGo.SetActive(false);
            return;
        }
        if (_skillCount > count)
        {
            TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("{}只能有{}系技能"), _resultPet.name, string.Empty + count));
            lockGo.SetActive(false);
            return;
        }
        if ((_positivePet.equipmentDtos == null || _positivePet.equipmentDtos.Count == 0) && (_negativePet.equipmentDtos == null || _negativePet.equipmentDtos.Count == 0))
        {
            handleMix();
            return;
        }
        if (_takeoffEquips != null)
        {
            _takeoffEquips.Clear();
        }
        else
        {
            _takeoffEquips = new List<PackItemDto>();
        }
        _NewPetCanEquip = false;
        _nextTakeOffPet = null;
        // The parents are copied here because the slot fields are emptied by reset after compose,
        // while deferred re-wearing still needs them.
        _takeoffPositivePet = _positivePet;
        _takeoffNegativePet = _negativePet;
        // The positive parent's equipment comes off first; if both wear equipment, the negative
        // parent is queued so its takeoff starts only after the first one succeeds.
        if (_positivePet.equipmentDtos != null && _positivePet.equipmentDtos.Count > 0)
        {
            if (_negativePet.equipmentDtos != null && _negativePet.equipmentDtos.Count > 0)
            {
                _nextTakeOffPet = _negativePet;
            }
            takeoffEquip(_positivePet, _positivePetEquips, _nextTakeOffPet);
        }
        else if (_negativePet.equipmentDtos != null && _negativePet.equipmentDtos.Count > 0)
        {
            _nextTakeOffPet = null;
            takeoffEquip(_negativePet, _negativePetEquips, _nextTakeOffPet);
        }
    }

    /// <summary>
    /// Sends the compose request with the negative parent first. The result is encoded as
    /// "petId;degree", for example "3005;2".
    /// </summary>
    private void handleMix()
    {
        PetDto negativePetDto = _negativePet;
        PetDto positivePetDto = _positivePet;
        string result = _resultPet.petId + ";" + _resultPet.degree;
        petCompose(negativePetDto.id, positivePetDto.id, _strSkills, result, _resultPet.name);
    }

    /// <summary>
    /// Collects the pet's equipment ids, records each in the attempt-wide list and the per-parent
    /// list, and requests the takeoff. The pack-space check counts the queued pet's items too, so
    /// space is checked once for both.
    /// </summary>
    private void takeoffEquip(PetDto petDto, List<string> equips, PetDto nextPet)
    {
        string ids = null;
        int num = petDto.equipmentDtos.Count;
        if (nextPet != null)
        {
            num += nextPet.equipmentDtos.Count;
        }
        int freeCount = PacketModel.Instance.getItemCount();
        int packSize = PacketModel.Instance.getCapability();
        // Slots still needed are getItemCount() plus num minus getCapability(); for example, 38
        // plus 5 minus 40 gives 3.
        string text = AppUtils.toText(I18nMessagesManager.gettext("还需要{}格背包空间，以存放卸下来的装备"), (freeCount + num - packSize).ToString());
        // When AppUtils.JudgePackct returns false, no takeoff is sent and lockGo is hidden.
        if (AppUtils.JudgePackct(num, text))
        {
            foreach (EquipmentDto dto in petDto.equipmentDtos)
            {
                // C# treats the null starting string as empty when concatenating, so two items
                // give "a,b," before the trailing comma is trimmed.
                ids = ids + dto.uniqueId + ",";
                _takeoffEquipIds.Add(dto.uniqueId);
                equips.Add(dto.uniqueId);
            }
            ids = ids.Substring(0, ids.Length - 1);
            ServiceRequestAction.requestServer(PetEquipmentService.takeoff(petDto.id, ids), I18nMessagesManager.gettext("脱下装备"), TakeoffSuccessed, TakeoffFailed);
        }
        else
        {
            lockGo.SetActive(false);
        }
    }

    /// <summary>
    /// Updates the pet in PetCageModel. If a second pet is queued, the field is cleared first, so
    /// the next takeoff runs with no follow-up and the chain stops after two; otherwise compose
    /// starts.
    /// </summary>
    private void TakeoffSuccessed(GeneralResponse e)
    {
        PetDto dto = e as PetDto;
        PetCageModel.Instance.UpDatePet(dto);
        if (_nextTakeOffPet != null)
        {
            PetDto next = _nextTakeOffPet;
            _nextTakeOffPet = null;
            takeoffEquip(next, _negativePetEquips, _nextTakeOffPet);
        }
        else
        {
            handleMix();
        }

    }

    /// <summary>
    /// Both per-parent lists being non-empty means the negative parent's takeoff failed after the
    /// positive one succeeded. The negative ids are dropped from the expected set, and the positive
    /// items are worn again now if they have all arrived, or later through _OldPetCanEquip.
    /// </summary>
    private void TakeoffFailed(ErrorResponse e)
    {
        TipManager.AddRedTip(I18nMessagesManager.gettext("妖灵脱下装备出错,合成失败"));
        if (_positivePetEquips.Count > 0 && _negativePetEquips.Count > 0)
        {
            foreach (string id in _negativePetEquips)
            {
                _takeoffEquipIds.Remove(id);
            }
            if (_takeoffEquips.Count == _takeoffEquipIds.Count)
            {
                handleOldPetEquip(_positivePet, _positivePetEquips);
                _takeoffEquips.Clear();
            }
            else
            {
                _OldPetCanEquip = true;
            }
        }
        lockGo.SetActive(false);
    }

    /// <summary>
    /// For each part index from 0 to the grade's open-part count, picks the best taken-off item
    /// whose partType equals that index and that fits the new pet. It then sends one wear request
    /// with the chosen pack indexes; items not chosen stay in the pack.
    /// </summary>
    private void handleNewPetEquip(PetDto petDto)
    {
        PetGrade petGrade = DataCache.getDtoByCls<PetGrade>(petDto.grade);
        string index = string.Empty;
        if (_takeoffEquips == null)
        {
            return;
        }
        for (int i = 0; i < petGrade.openEquipmentPart.Count; i++)
        {
            PackItemDto newEquip = null;
            foreach (PackItemDto equip in _takeoffEquips)
            {
                Equipment v = equip.item as Equipment;
                if (v.partType == i)
                {
                    // An item fits when its type equals the pet's type or is 2, when its shapeType
                    // contains the pet's shapeType (IndexOf -1 means absent), and when the pet's
                    // grade is at least the item's level limit.
                    if (petDto.pet.type == v.type || v.type == 2)
                    {
                        if (v.shapeType.IndexOf(petDto.pet.shapeType) == -1)
                        {
                            continue;
                        }
                        if (petDto.grade >= v.levelLowerLimit)
                        {
                            if (newEquip == null)
                            {
                                newEquip = equip;
                            }
                            else if (equipCompareEx(equip, newEquip))
                            {
                                newEquip = equip;
                            }
                        }
                    }
                }
            }
            if (newEquip != null)
            {
                index = index + newEquip.index + ",";
            }
        }
        if (index.Length > 0)
        {
            index = index.Substring(0, index.Length - 1);
            ServiceRequestAction.requestServer(PetEquipmentService.wear(petDto.id, index), I18nMessagesManager.gettext("穿上装备"), SendWearSuccessed);
        }
    }

    //0新装备，1旧装备
    private bool equipCompareEx(PackItemDto newEquip, PackItemDto oldEquip)
    {
        if (newEquip.item.quality > oldEquip.item.quality)
        {
            return true;
        }
        else if (newEquip.item.quality == oldEquip.item.quality)
        {
            if ((newEquip.extra as EquipmentDto).equipmentExtraDto.starId > (oldEquip.extra as EquipmentDto).equipmentExtraDto.starId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The lock pet's id is sent only when the lock pet is the selected result; otherwise an empty
    /// string is sent. The nature choice and the state of the gold-for-intimacy box go with the
    /// request.
    /// </summary>
    private void petCompose(string yinPlayerPetId, string yangPlayerPetId, string strSkills, string strResult, string name)
    {
        _mixPetName = name;
        GeneralRequest request;
        if (_lockPet != null && _lockPet.petId == _resultPet.petId)
        {
            request = PetService.petCompose(yinPlayerPetId, yangPlayerPetId, strSkills, strResult, _lockPet.id, _resultNature, intimateCheckbox.isChecked);
        }
        else
        {
            request = PetService.petCompose(yinPlayerPetId, yangPlayerPetId, strSkills, strResult, string.Empty, _resultNature, intimateCheckbox.isChecked);
        }
        ServiceRequestAction.requestServer(request, I18nMessagesManager.gettext("妖灵合成"), onPetComposeSuccess, onPetComposeError);
    }

    /// <summary>
    /// Handles a response that may still report failure through dto.success. On success it removes
    /// the materials, adds the new pet as CurrPet and sends the new pet its equipment; on failure
    /// it returns equipment to the parents. Both paths show the material tip and call reset.
    /// </summary>
    private void onPetComposeSuccess(GeneralResponse e)
    {
        PetComposeResultDto dto = e as PetComposeResultDto;
        if (dto.success)
        {
            UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("玲珑洞天"), I18nMessagesManager.gettext("点击合成按钮并且成功合成妖灵"));
            //移除寄存材料
            if (dto.removePlayerPetIds != null && dto.removePlayerPetIds.Count > 0)
            {
                PetCageModel.Instance.removePet(dto.removePlayerPetIds);
                // These events read _positivePet and _negativePet before reset clears them at the
                // end of this method.
                UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("妖灵失去"), I18nMessagesManager.gettext("合成材料"), _positivePet.pet.name + "_" + _positivePet.pet.level);
                UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("妖灵失去"), I18nMessagesManager.gettext("合成材料"), _negativePet.pet.name + "_" + _negativePet.pet.level);
            }
            if (dto.addPlayerPets != null && dto.addPlayerPets.pets != null && dto.addPlayerPets.pets.Count > 0)
            {
                PetCageModel.Instance.addPet(dto.addPlayerPets.pets);
                PetCageModel.Instance.CurrPet = dto.addPlayerPets.pets[0];
                UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("妖灵获得"), I18nMessagesManager.gettext("妖灵合成"), PetCageModel.Instance.CurrPet.pet.name + "_" + PetCageModel.Instance.CurrPet.pet.level);
                // OnShowNewPet opens the new-pet view through the delegate passed to the effect.
                PlayerPartcle(OnShowNewPet);
                if (_takeoffEquipIds != null && _takeoffEquipIds.Count != 0)
                {
                    // Equipment goes to the new pet now only if every taken-off item has been
                    // notified; otherwise OnPacketItemUpdate finishes it when the last item
                    // arrives.
                    if (_takeoffEquips.Count == _takeoffEquipIds.Count)
                    {
                        handleNewPetEquip(PetCageModel.Instance.CurrPet);
                        _NewPetCanEquip = false;
                        _takeoffEquips.Clear();
                    }
                    else
                    {
                        _NewPetCanEquip = true;
                    }
                }
            }
            // 添加到助战队列
            if (dto.addPlayerPets != null && dto.addPlayerPets.lineupPets != null && dto.addPlayerPets.lineupPets.Count > 0)
            {
                for (int i = 0; i < dto.addPlayerPets.lineupPets.Count; i++)
                {
                    PlayerModel.Instance.addLineupPet(dto.addPlayerPets.lineupPets[i]);
                }
              PlayerModel.Instance.UpdatePetInfo();
            }
        }
        else
        {
            PlayerPartcle(null);
            TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("合成妖灵[{}]失败"), _mixPetName));
            if (_takeoffEquipIds != null && _takeoffEquipIds.Count != 0)
            {
                if (_takeoffEquips.Count == _takeoffEquipIds.Count)
                {
                    handleOldPetEquip(_positivePet, _positivePetEquips);
                    handleOldPetEquip(_negativePet, _negativePetEquips);
                    _OldPetCanEquip = false;
                    _takeoffEquips.Clear();
                }
                else
                {
                    _OldPetCanEquip = true;
                }
            }
        }
        // The material tip is shown on both the success and failure branches.
        if (_itemDto != null && _itemDto.item != null)
        {
            TipManager.AddRedTip(AppUtils.toText(I18nMessagesManager.gettext("消耗{}x{}"), _itemDto.item.name, _itemCount.ToString()));
        }
        reset();
    }

    /// <summary>
    /// 播放爆炸特效
    /// </summary>
    private void PlayerPartcle(EffectTime.OnEffectDestroyDelegate OnEffectDestroy)
    {
        string url = "Common/Eff_game/Eff_UI_intensify_PetMix";
        ProxyPlayEffectModule.PlayEff(url, OnEffectDestroy, false);
    }

    private void OnShowNewPet()
    {
        ProxyPetGetModule.OpenAndStart(PetCageModel.Instance.CurrPet.pet, null);
    }

    /// <summary>
    /// Handles an error response: shows its message and returns equipment to the parents, now or
    /// deferred. Unlike the success handler it does not call reset, so both slots stay filled; it
    /// only hides lockGo.
    /// </summary>
    private void onPetComposeError(ErrorResponse errorResponse)
    {
        // 合成失败退回装备
        TipManager.AddRedTip(errorResponse.message);
        if (_takeoffEquipIds != null && _takeoffEquipIds.Count != 0)
        {
            if (_takeoffEquips.Count == _takeoffEquipIds.Count)
            {
                handleOldPetEquip(_positivePet, _positivePetEquips);
                handleOldPetEquip(_negativePet, _negativePetEquips);
                _OldPetCanEquip = false;
                _takeoffEquips.Clear();
            }
            else
            {
                _OldPetCanEquip = true;
            }
        }
        lockGo.SetActive(false);
    }

    private void OnPacketItemUpdate(PackItemNotify notify)
    {
        // Each updated item carrying an EquipmentDto whose uniqueId is in the expected set is
        // added to _takeoffEquips.
        for (int i = 0, size = notify.updateItems.Count; i < size; i++)
        {
            PackItemDto packItemDto = notify.updateItems[i];
            EquipmentDto equipmentDto = packItemDto.extra as EquipmentDto;
            if (equipmentDto != null && _takeoffEquipIds != null)
            {
                if (_takeoffEquipIds.IndexOf(equipmentDto.uniqueId) != -1)
                {
                    _takeoffEquips.Add(packItemDto);
                }
            }
        }
        // Completes any re-wear deferred by the compose or takeoff callbacks once the collected
        // count equals the expected count.
        if (_NewPetCanEquip)
        {
            if (_takeoffEquips.Count == _takeoffEquipIds.Count)
            {
                handleNewPetEquip(PetCageModel.Instance.CurrPet);
                _NewPetCanEquip = false;
                _takeoffEquips.Clear();
            }
        }
        if (_OldPetCanEquip)
        {
            if (_takeoffEquips.Count == _takeoffEquipIds.Count)
            {
                // Uses the copies saved in onMixBtn, since reset has emptied the slot fields by
                // the time notifications arrive.
                handleOldPetEquip(_takeoffPositivePet, _positivePetEquips);
                handleOldPetEquip(_takeoffNegativePet, _negativePetEquips);
                _OldPetCanEquip = false;
                _takeoffEquips.Clear();
            }
        }
    }

    /// <summary>
    /// Sends one wear request containing the pack indexes of the collected items whose ids belong
    /// to this parent; it does nothing when none were collected.
    /// </summary>
    private void handleOldPetEquip(PetDto dto, List<string> equips)
    {
        string index = string.Empty;
        if (_takeoffEquips == null || _takeoffEquips.Count == 0)
        {
            return;
        }
        for (int i = 0; i < _takeoffEquips.Count; i++)
        {
            PackItemDto packItemDto = _takeoffEquips[i];
            EquipmentDto equipmentDto = packItemDto.extra as EquipmentDto;
            if (equipmentDto != null)
            {
                if (equips.IndexOf(equipmentDto.uniqueId) != -1)
                {
                    index = index + packItemDto.index + ",";
                }
            }
        }
        if (index.Length > 0)
        {
            index = index.Substring(0, index.Length - 1);
            ServiceRequestAction.requestServer(PetEquipmentService.wear(dto.id, index), I18nMessagesManager.gettext("穿上装备"), SendWearSuccessed);
        }
    }

    /// <summary>
    /// Stores the returned pet in PetCageModel after a wear request.
    /// </summary>
    private void SendWearSuccessed(GeneralResponse e)
    {
        PetDto petDto = e as PetDto;
        PetCageModel.Instance.UpDatePet(petDto);
    }

    /// <summary>
    /// Resets both lock sprites to "unlock" and clears _lockPet.
    /// </summary>
    private void UnLockAllPet()
    {
        positivePetLockSprite.spriteName = "unlock";
        negativePetLockSprite.spriteName = "unlock";
        _lockPet = null;
    }
    //锁定阳性妖宠
    private void OnPositivePetLockBtn()
    {
        if (_positivePet == null || _negativePet == null)
        {
            return;
        }
        negativePetLockSprite.spriteName = "unlock";
        if (positivePetLockSprite.spriteName == "unlock")
        {
            //弹出提示
            if (isShowLockTip)
            {
                int itemId = (int)AppUtils.getBaseFactor((int)BaseFactor.MaterialLockCost);
                RealItem item = (GeneralItem)DataCache.getDtoByCls<GeneralItem>(itemId) as RealItem;
                // Fallback gold price used when the lock item is not defined in DataCache.
                int buyPrice = 30;
                 bool isUseItem=false;
                string str = "";
                if (PacketModel.Instance.getPropNumByID(itemId) > 0)
                {
                   str=AppUtils.toText(I18nMessagesManager.gettext("锁定材料宠物作为结果，需要消耗{},是否锁定?"),item.name);
                   isUseItem = true;
                }
                else if (item != null)
                {
                   str=AppUtils.toText(I18nMessagesManager.gettext("锁定材料宠物作为结果，需要消耗{}元宝,是否锁定?"), item.buyPrice.ToString());
                   buyPrice = item.buyPrice;
                }
                else
                {
                   str = AppUtils.toText(I18nMessagesManager.gettext("当前数据表填写的消耗物品 id = {},数据有误,请检查数据"), itemId.ToString());
                }
                // The confirm callback checks gold only when no lock item is in the pack, and it
                // locks only if that check passes. The don't-show-again box is routed to
                // IsShowLockTip.
                WindowManager.openConfirmCheckBoxWindowUserDefault(str,
                            I18nMessagesManager.gettext("确认"), () =>
                            {
                               if (!isUseItem)
                               {
                                   if (!AppUtils.CheckGoldPass(buyPrice, true))
                                   {
                                       return;
                                   }
                               }
                                positivePetLockSprite.spriteName = "lock";
                                _lockPet = _positivePet;
                                showResultPet();
                            }, I18nMessagesManager.gettext("取消"), null, I18nMessagesManager.gettext("不再提示"), IsShowLockTip);
            }
            else
            {
                positivePetLockSprite.spriteName = "lock";
                _lockPet = _positivePet;
                showResultPet();
            }
            
        }
        else
        {
            positivePetLockSprite.spriteName = "unlock";
            _lockPet = null;
            showResultPet();
        }
    }

    //锁定阴性妖宠
    private void OnNegativePetLockBtn()
    {
        if (_positivePet == null || _negativePet == null)
        {
            return;
        }
        positivePetLockSprite.spriteName = "unlock";
        if (negativePetLockSprite.spriteName == "unlock")
        {
            //弹出提示
            if (isShowLockTip)
            {
                int itemId = (int)AppUtils.getBaseFactor((int)BaseFactor.MaterialLockCost);
                RealItem item = (GeneralItem)DataCache.getDtoByCls<GeneralItem>(itemId) as RealItem;
                int buyPrice = 30;
                bool isUseItem = false;
                string str;
                if (PacketModel.Instance.getPropNumByID(itemId) > 0)
                {
                    str = AppUtils.toText(I18nMessagesManager.gettext("锁定材料宠物作为结果，需要消耗{},是否锁定?"), item.name);
                    isUseItem = true;
                }
                else if (item != null)
                {
                    str = AppUtils.toText(I18nMessagesManager.gettext("锁定材料宠物作为结果，需要消耗{}元宝,是否锁定?"), item.buyPrice.ToString());
                    buyPrice = item.buyPrice;
                }
                else
                {
                    str = AppUtils.toText(I18nMessagesManager.gettext("当前数据表填写的消耗物品 id = {},数据有误,请检查数据"), itemId.ToString());
                }
                WindowManager.openConfirmCheckBoxWindowUserDefault(str,
                            I18nMessagesManager.gettext("确认"), () =>
                            {
                                if (!isUseItem)
                                {
                                    if (!AppUtils.CheckGoldPass(buyPrice, true))
                                    {
                                        return;
                                    }
                                }
                                negativePetLockSprite.spriteName = "lock";
                                _lockPet = _negativePet;
                                showResultPet();
                            }, I18nMessagesManager.gettext("取消"), null, I18nMessagesManager.gettext("不再提示"), IsShowLockTip);
            }
            else
            {
                negativePetLockSprite.spriteName = "lock";
                _lockPet = _negativePet;
                showResultPet();
            }
        }
        else
        {
            negativePetLockSprite.spriteName = "unlock";
            _lockPet = null;
            showResultPet();
        }
    }

    /// <summary>
    /// A ticked don't-show-again box (b is true) turns the lock confirmation off.
    /// </summary>
    private void IsShowLockTip(bool b)
    {
        isShowLockTip = !b;
    }

    //选择随机性格
    private void OnRandomNatureCell()
    {
        _resultNature = 3;
        NGUITools.SetActive(randomNatureCellSelectSprite.gameObject, true);
        NGUITools.SetActive(mixNatureCellSelectSprite.gameObject, false);
        upDateTip();
    }

    //选择混元性格
    private void OnMixNatureCell()
    {
        if (_positivePet == null || _negativePet == null)
        {
            return;
        }
        // The nature is set to mixed only once the choice is confirmed.
        if (isShowNatureTip)
        {
            int itemId = (int)AppUtils.getBaseFactor((int)BaseFactor.PetMixGradeItemId);
            RealItem item = (GeneralItem)DataCache.getDtoByCls<GeneralItem>(itemId) as RealItem;
            int buyPrice = 30;
            bool isUseItem = false;
            string text;
            if (PacketModel.Instance.getPropNumByID(itemId) > 0)
            {
                text = AppUtils.toText(I18nMessagesManager.gettext("选择混元宠物，需要消耗{},是否锁定?"), item.name);
                isUseItem = true;
            }
            else if (item != null)
            {
                text = AppUtils.toText(I18nMessagesManager.gettext("选择混元宠物，需要消耗{}元宝,是否锁定?"), item.buyPrice.ToString());
                buyPrice = item.buyPrice;
            }
            else
            {
                text = AppUtils.toText(I18nMessagesManager.gettext("当前数据表填写的消耗物品 id = {},数据有误,请检查数据"), itemId.ToString());
            }
            WindowManager.openConfirmCheckBoxWindowUserDefault(text,
                        I18nMessagesManager.gettext("确认"), () =>
                        {
                            if (!isUseItem)
                            {
                                if (!AppUtils.CheckGoldPass(buyPrice, true))
                                {
                                    return;
                                }
                            }
                            _resultNature = 0;
                            NGUITools.SetActive(randomNatureCellSelectSprite.gameObject, false);
                            NGUITools.SetActive(mixNatureCellSelectSprite.gameObject, true);
                            upDateTip();
                        }, I18nMessagesManager.gettext("取消"), null, I18nMessagesManager.gettext("不再提示"), IsShowNatureTip);
        }
        else
        {
            _resultNature = 0;
            NGUITools.SetActive(randomNatureCellSelectSprite.gameObject, false);
            NGUITools.SetActive(mixNatureCellSelectSprite.gameObject, true);
            upDateTip();
        }
    }

    /// <summary>
    /// A ticked don't-show-again box turns the nature confirmation off.
    /// </summary>
    private void IsShowNatureTip(bool b)
    {
        isShowNatureTip = !b;
    }

    /// <summary>
    /// Unhooks the packet and checkbox handlers before closing. After this, any re-wear still
    /// waiting on packet notifications is no longer completed by this controller.
    /// </summary>
    private void onCloseBtn()
    {
        PacketModel.Instance.onPacketItemUpdateNotify = null;
        intimateCheckbox.onStateChange -= OnIntimateCheckboxStateChange;
        ProxyPetMixModule.Close();
    }

    #region 帮助按钮
    private void OnShowHelp()
    {
        AppUtils.ShowHelpWindow(1, 0);
    }
    #endregion
}
