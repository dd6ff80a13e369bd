/*
 * Runs a pet skill panel for the pet in PetCageModel.Instance.CurrPet. It shows up to five
 * skill-series buttons, a chain of up to ten skill slots joined by arrows for the selected series,
 * the selected skill's description and point cost, and the pet's unspent points. Start rebuilds
 * the whole view and runs again after a pet change or a skill-understanding callback. Control
 * flows SetSkillDepartment → SelectFirstNotLearnFunSkillSeries → SetSkillSeriesBtn → SetSkillItem
 * → JudgeShowSkillItemOrNot → SelectFirstNotLearnSkill → SetSkillItem(SkillItemInfo) →
 * SetSkillDescoribe. Learning or resetting sends a PetService request, and on success the local
 * SkillSeriesDto is patched in place instead of being reloaded.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.commons.data;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.pet;
using com.obrevel.xy.services;

/// <summary>
/// The public references other than petCell and scrollBar are used without null checks, so they
/// must be assigned in the inspector; petCell is built on demand when it is left empty.
/// </summary>
public class TabPetSkillInfoContent : BaseTabContentView {
    //UI elements
    public PetTextureCell petCell; //pet avatar
    public UILabel petNameLbl; //pet name
    public UILabel petLv; //pet level
    public UILabel skillName; //skill name
    public UILabel needSkillPointLbl; //points needed by the skill
    public UILabel skillDescribeLbl; //skill description
    public UILabel remainSkillPointLbl; //remaining skill points
    public UITable skillSeriesTable; //skill series table
    public UILabel canNotLearnSkillLbl; //hint text
    public GameObject skillItemTable; //skill table
    public GameObject learnBtn; //learn / learned button
    public GameObject skillArrowTable; //arrow table
    public UIButton resetBtn; //reset button
    public UIScrollBar scrollBar; //description scroll bar
    public UILabel needSkillLabel; //separator mark

    /// <summary>
    /// Taken from PetCageModel.Instance.CurrPet on each Start; all point math reads its
    /// petSkillDto.
    /// </summary>
    private PetDto petDto;
    private GameObject skillSeriesPrefab;
    /// <summary>
    /// Pool of five series buttons, built on the first SetSkillDepartment and afterwards only
    /// shown, hidden and refilled.
    /// </summary>
    private List<GameObject> skillSeriesObjList;
    /// <summary>
    /// Pool of ten skill slots in chain order; index i shows skillId[i] of the selected series.
    /// </summary>
    private List<GameObject> skillItemList;
    /// <summary>
    /// Pool of nine arrows; arrow k sits between slot k and slot k+1, so code reaching the arrow
    /// before slot i uses index i - 1.
    /// </summary>
    private List<GameObject> skillArrowList;
    /// <summary>
    /// Selected series button, or null. SetSkillSeriesBtn ignores a reselect of this same button,
    /// so Start clears it to force a rebuild.
    /// </summary>
    private SkillSeriesBtn oldSkillSeriesBtn;
    private GameObject skillItemPrefab;
    private GameObject skillArrowPrefab;
    /// <summary>
    /// Selected skill slot; OnClickSureAssign, SendSuccessed and the reset code all act on it.
    /// </summary>
    private SkillItemInfo oldSkillItemInfo;
    /// <summary>
    /// Extra points the selected skill costs, set in SetSkillDescoribe and checked against
    /// remainSkillPoint when learning.
    /// </summary>
    private int needSkillPoint = 0;
    private int allSkillPoint = 0;
    /// <summary>
    /// Pet's skillPoint minus the points already spent across all series, recomputed by
    /// RemainSkillPoint.
    /// </summary>
    private int remainSkillPoint = 0;

    /// <summary>
    /// False from the moment a learn request is sent until its reply arrives, so the selection
    /// cannot move while the request is in flight.
    /// </summary>
    private bool canSelectNextSkill = true;
    

    void Awake(){
        skillItemList = new List<GameObject>();
        skillSeriesObjList = new List<GameObject>();
        skillArrowList = new List<GameObject>();
        // The prefabs are loaded once here; the pools in SetSkillDepartment and SetSkillItem clone
        // them, so Awake has to run before the first Start.
        skillSeriesPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetSkillContent/SkillBtnObj") as GameObject;
        skillItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetSkillContent/SkillItem") as GameObject;
        skillArrowPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetSkillContent/Skillarow") as GameObject;
    }

    // Use this for initialization
    void Start() {
        // Blanks the detail labels first, because SetSkillDescoribe returns without writing them
        // when the chosen slot has no Skill.
        skillName.text = "";
        needSkillPointLbl.text = "";
        skillDescribeLbl.text = "";
        remainSkillPointLbl.text = "";

        //close the pet skill learning guide
        GuideManager.Instance.ActivePetLearnSkillGuide(false,false);

        // Clears both selections. SetSkillSeriesBtn returns early when it is handed the button
        // that is already selected, so without this a second Start would not refill the slots from
        // the new data.
        if (oldSkillItemInfo != null) {
            oldSkillItemInfo.SetSelected(false);
            oldSkillItemInfo = null;
            needSkillPoint = 0;
        }
        if (oldSkillSeriesBtn != null) {
            oldSkillSeriesBtn.SetBtnType(false);
            oldSkillSeriesBtn = null;
        }

        // This has to come before RemainSkillPoint and the setters below, because they all read
        // petDto.
        petDto = PetCageModel.Instance.CurrPet;
       
        
        // Must run before the series are filled, because SetSkillDescoribe colors the cost label
        // by comparing it with remainSkillPoint.
        RemainSkillPoint();

        SetPetFaceAndName();
        SetSkillDepartment();
    }


    //set pet avatar and name
    private void SetPetFaceAndName() {
        // The avatar cell is created only once; later calls only refresh its data.
        if (petCell == null) {
            GameObject petTextureCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellPrefab") as GameObject;
            GameObject petTextureCell = NGUITools.AddChild(transform.Find("PetFaceAndName").gameObject, petTextureCellPrefab);
            petTextureCell.transform.localPosition = new Vector3(-24f, 84f, 0);
            // The click is routed through UIButtonMessage to OnClickPetFace on this panel's
            // GameObject.
            petTextureCell.AddComponent<UIButtonMessage>().functionName = "OnClickPetFace";
            petTextureCell.GetComponent<UIButtonMessage>().target = this.gameObject;

            //hide the name shown under the avatar
            petTextureCell.transform.Find("PetName").gameObject.SetActive(false);

            //adjust the avatar collider
            BoxCollider petBoxCollider = petTextureCell.GetComponent<BoxCollider>();
            if (petBoxCollider != null) {
                petBoxCollider.center = new Vector3(0, 13.9f, 0);
                petBoxCollider.size = new Vector3(petBoxCollider.size.x, 115.3f, petBoxCollider.size.z);
            }
            petCell = petTextureCell.GetComponent<PetTextureCell>();
        }
        // Runs on every refresh, so a newly chosen pet replaces the avatar.
        petCell.setData(petDto,true);
        petCell.SetSelect(true);

        //name
        petNameLbl.text = AppUtils.createColorText(petDto.name,AppUtils.GetColorByPetQuality(petDto));
        //level
        petLv.text = "Lv " + petDto.grade.ToString();

    }

    /// <summary>
    /// Set the pet's skill series buttons
    /// </summary>
    private void SetSkillDepartment() {
        List<SkillSeriesDto> skillSeriesDtoList = petDto.petSkillDto.skillSeriesDtos;
        // The first call builds exactly five buttons. A series past index 4 gets no button and is
        // not shown.
        if (skillSeriesObjList.Count == 0) {
            for (int i = 0; i < 5; i++) {
                GameObject skillSeries = NGUITools.AddChild(skillSeriesTable.gameObject, skillSeriesPrefab);
                skillSeries.SetActive(false);
                skillSeriesObjList.Add(skillSeries);
            }
            for (int i = 0; i < skillSeriesDtoList.Count; i++) {
                if (i < skillSeriesObjList.Count) {
                    skillSeriesObjList[i].SetActive(true);
                    skillSeriesObjList[i].GetComponent<SkillSeriesBtn>().SetData(skillSeriesDtoList[i], this);
                }
            }
        } else {
            // On later calls every button is hidden before the reactivation loop, so buttons left
            // over from a pet with more series vanish.
            for (int i = 0; i < skillSeriesObjList.Count; i++) {
                skillSeriesObjList[i].SetActive(false);
            }
            for (int i = 0; i < skillSeriesDtoList.Count; i++) {
                if (i < skillSeriesObjList.Count) {
                    skillSeriesObjList[i].SetActive(true);
                    skillSeriesObjList[i].GetComponent<SkillSeriesBtn>().SetData(skillSeriesDtoList[i], this);
                }
            }
        }
        // Asks the NGUI table to lay its active children out again, closing the gaps left by
        // hidden buttons.
        skillSeriesTable.repositionNow = true;

        SelectFirstNotLearnFunSkillSeries();
    }


    /// <summary>
    /// Picks the first series that still has an unlearned skill. If every series is finished, or no
    /// matching button is found, it selects the first pooled button.
    /// </summary>
    private void SelectFirstNotLearnFunSkillSeries() {

        List<SkillSeriesDto> skillSeriesDtoList = petDto.petSkillDto.skillSeriesDtos;

        //find the first skill series not fully learned
        foreach (SkillSeriesDto skillSeriesDto in skillSeriesDtoList) {
            // skillSeries.skillPoint lists cumulative point thresholds. With thresholds [1,3,6]
            // and a series total of 3, the check 3 < 6 marks the series as unfinished.
            foreach (int id in skillSeriesDto.skillSeries.skillPoint) {
                if (skillSeriesDto.skillPoint < id && skillSeriesDtoList.Count > 0) {
                    //find the button of this skill series
                    foreach (GameObject obj in skillSeriesObjList) {
                        SkillSeriesBtn skillSBtn = obj.GetComponent<SkillSeriesBtn>();
                        // Matches on series id, because buttons are tied to their DTOs only
                        // through SetData.
                        if (skillSBtn.skillSeriesDto.skillSeriesId == skillSeriesDto.skillSeriesId) {
                            SetSkillSeriesBtn(skillSBtn);
                            return;
                        }
                    }

                }
            }
        }

        //if all are learned, select the first one
        SetSkillSeriesBtn(skillSeriesObjList[0].GetComponent<SkillSeriesBtn>());

    }


    /// <summary>
    /// Select a skill series
    /// </summary>
    /// <param name="newSkillSeriesBtn"></param>
    public void SetSkillSeriesBtn(SkillSeriesBtn newSkillSeriesBtn) {
        // Clicking the series that is already selected does nothing and keeps the current slot
        // selection.
        if (oldSkillSeriesBtn == newSkillSeriesBtn) {
            return;
        }
        if (oldSkillSeriesBtn != null) {
            oldSkillSeriesBtn.SetBtnType(false);
        }
        oldSkillSeriesBtn = newSkillSeriesBtn;
        // Passing null only deselects. It does not rebuild slots or change the reset button.
        if (oldSkillSeriesBtn != null) {
            oldSkillSeriesBtn.SetBtnType(true);
            // Refills the slots and chains on to a slot selection; JudgeResetCanClick then reads
            // this button's learnedSkillCount.
            SetSkillItem();
            JudgeResetCanClick();
        }
    }


    private void SetSkillItem() {

        // The first call lays out a snake of slots. The top row is slots 0–4, left to right at y =
        // -24. The bottom row is slots 5–9, right to left at y = -118. Each row steps 88 units.
        if (skillItemList.Count == 0) {
            Vector3 leftResVestvertic =new Vector3(44, -24, 0);
            Vector3 rightResVestvertic = new Vector3(396, -118, 0);
            Vector3 leftArrow = new Vector3(89,62,0);
            Vector3 rightArrow = new Vector3(352, -27, 0);
            for (int i = 0; i < 10; i++) {
                if (i < 5) {
                    GameObject SkillSeriesitem = NGUITools.AddChild(skillItemTable, skillItemPrefab);
                    // Example: slot 3 gets x = 44 + 3 * 88 = 308.
                    SkillSeriesitem.transform.localPosition = new Vector3(leftResVestvertic.x + i * 88, leftResVestvertic.y, 0);
                    SkillSeriesitem.name = i.ToString();
                    SkillSeriesitem.SetActive(false);
                    skillItemList.Add(SkillSeriesitem);
                    // Top arrows 0–3 sit between neighbouring top slots: arrow 2 is at x = 89 +
                    // 176 = 265.
                    if (i < 4) {
                        GameObject arrow = NGUITools.AddChild(skillArrowTable,skillArrowPrefab);
                        arrow.transform.localPosition = new Vector3(leftArrow.x + 88 * i, leftArrow.y, 0);
                        arrow.transform.localScale = new Vector3(35f,29f,0);
                        arrow.SetActive(false);
                        skillArrowList.Add(arrow);
                    } else {
                        GameObject arrow = NGUITools.AddChild(skillArrowTable, skillArrowPrefab);
                        // Arrow 4 is rotated 270° around z and placed at the row's right end,
                        // linking slot 4 down to slot 5.
                        arrow.transform.localPosition = new Vector3(392.5f, 11.2f, 0);
                        arrow.transform.localScale = new Vector3(35f, 29f, 0);
                        arrow.transform.localEulerAngles = new Vector3(0,0,270);
                        arrow.SetActive(false);
                        skillArrowList.Add(arrow);
                    }
                } else {
                    // posType is i - 5, so the bottom row fills leftward: slot 7 gets x = 396 - 2
                    // * 88 = 220.
                    int posType = 0;
                    switch (i) {
                        case 5:
                            posType = 0;
                                break;
                        case 6:
                            posType = 1;
                            break;
                        case 7:
                            posType = 2;
                            break;
                        case 8:
                            posType = 3;
                            break;
                        case 9:
                            posType = 4;
                            break;
                    }

                    GameObject SkillSeriesitem = NGUITools.AddChild(skillItemTable, skillItemPrefab);
                    SkillSeriesitem.transform.localPosition = new Vector3(rightResVestvertic.x - posType * 88, rightResVestvertic.y, 0);
                    SkillSeriesitem.name = i.ToString();
                    SkillSeriesitem.SetActive(false);
                    skillItemList.Add(SkillSeriesitem);
                    // Slots 5–8 each get an arrow, at list indices 5–8. Slot 9 is last in the
                    // chain and needs none, which leaves nine arrows in total.
                    if (i < 9) {
                        GameObject arrow = NGUITools.AddChild(skillArrowTable, skillArrowPrefab);
                        arrow.transform.localPosition = new Vector3(rightArrow.x - 88 * posType, rightArrow.y, 0);
                        arrow.transform.localRotation = new Quaternion(0,180,0,0);
                        arrow.transform.localScale = new Vector3(35f, 29f, 0);
                        arrow.SetActive(false);
                        skillArrowList.Add(arrow);
                    }
                }
            }

            // Guarded because oldSkillSeriesBtn comes from a series list that may be empty.
            if (petDto.petSkillDto.skillSeriesDtos.Count > 0) {
                JudgeShowSkillItemOrNot(oldSkillSeriesBtn.GetComponent<SkillSeriesBtn>().skillSeriesDto);
            }

        } else {

            // Reuse path: every slot and arrow is hidden first, so only the positions of the
            // selected series reappear.
            for (int i = 0; i < skillItemList.Count; i++) {
                skillItemList[i].SetActive(false);
            }
            for (int i = 0; i < skillArrowList.Count; i++) {
                skillArrowList[i].SetActive(false);
            }

            if (petDto.petSkillDto.skillSeriesDtos.Count > 0) {
                JudgeShowSkillItemOrNot(oldSkillSeriesBtn.GetComponent<SkillSeriesBtn>().skillSeriesDto);
            }
        }
        
    }



    /// <summary>
    /// Shows and fills a slot for each nonzero skill id of the series and marks it learned or not,
    /// then chains on to pick a slot.
    /// </summary>
    private void JudgeShowSkillItemOrNot(SkillSeriesDto skillSeriesDto) {

        SkillSeriesDto sskillSeriesDto=skillSeriesDto;
        SkillSeries skillSeries = sskillSeriesDto.skillSeries;

        // skillSeries.skillPoint is indexed in parallel with skillId, so the two lists must be at
        // least equally long.
        for (int i = 0; i < skillSeries.skillId.Count; i++) {
            // A zero id leaves that position empty, and its slot and incoming arrow stay hidden.
            if (skillSeries.skillId[i] != 0) {
                Skill skill = DataCache.getDtoByCls<Skill>(skillSeries.skillId[i]);
                if (i < skillItemList.Count) {
                    skillItemList[i].SetActive(true);
                    if (i > 0) {
                        skillArrowList[i - 1].SetActive(true);
                    }
                    // A slot counts as learned once the series total reaches its threshold. With
                    // total 3 and thresholds [1,3,6], slots 0 and 1 are learned and slot 2 is not;
                    // arrow 0 is bright and arrow 1 is dim.
                    if (skillSeries.skillPoint[i] <= sskillSeriesDto.skillPoint) {
                        if (i > 0) {
                            skillArrowList[i - 1].GetComponent<UISprite>().alpha = 1f;
                            skillArrowList[i - 1].GetComponent<UISprite>().spriteName = "skillarowed";
                        }
                        // The index i passed here becomes the slot's count, which
                        // SetSkillDescoribe and SendSuccessed use to find the previous slot and
                        // its arrow.
                        skillItemList[i].GetComponent<SkillItemInfo>().SetData(skillSeries.skillPoint[i], skill, sskillSeriesDto, SetSkillItem, true, i);
                    } else {
                        if (i > 0) {
                            skillArrowList[i - 1].GetComponent<UISprite>().alpha = 0.5f;
                            skillArrowList[i - 1].GetComponent<UISprite>().spriteName = "skillarow";
                        }
                        skillItemList[i].GetComponent<SkillItemInfo>().SetData(skillSeries.skillPoint[i], skill, sskillSeriesDto, SetSkillItem, false, i);
                    }
                }
            }
        }
        // The selection is made only after every slot is filled, because it reads each slot's
        // skillIsLearn.
        SelectFirstNotLearnSkill();
    }

    private void SelectFirstNotLearnSkill() {
        // Scans the pool in chain order, so the first match is the earliest unlearned skill.
        foreach (GameObject skillObj in skillItemList) {
            SkillItemInfo tempSkill = skillObj.GetComponent<SkillItemInfo>();
            // A slot without SkillItemInfo ends the whole pick, leaving nothing newly selected.
            if (tempSkill == null) {
                return;
            }
            // count < skillId.Count keeps the pick within positions that exist in this series,
            // because the pool holds ten slots whatever the series length.
            if ((tempSkill.count < oldSkillSeriesBtn.skillSeriesDto.skillSeries.skillId.Count) && (!skillObj.GetComponent<SkillItemInfo>().skillIsLearn)) {
                SetSkillItem(skillObj.GetComponent<SkillItemInfo>());
                return;
            }
        }
        // If every skill is learned, slot 0 is selected as long as the series has any skill ids.
        if (oldSkillSeriesBtn.skillSeriesDto.skillSeries.skillId.Count > 0) {
            SetSkillItem(skillItemList[0].GetComponent<SkillItemInfo>());
        }
    }


    //set the selected skill
    public void SetSkillItem(SkillItemInfo newSkillItemInfo) {
        // Ignored while a learn request is pending, so OnClickSureAssign's target slot cannot
        // change under the reply.
        if (!canSelectNextSkill) {
            return;
        }
        if (oldSkillItemInfo != null) {
            oldSkillItemInfo.SetSelected(false);
        }
        oldSkillItemInfo = newSkillItemInfo;
        if (oldSkillItemInfo != null) {
            oldSkillItemInfo.SetSelected(true);
            // Selects the new slot and fills its name, description, button and cost.
            SetSkillDescoribe(oldSkillItemInfo);
        }
    }


    /// <summary>
    /// Set the skill details
    /// </summary>
    /// <param name="_oldSkillItemInfo"></param>
    private void SetSkillDescoribe(SkillItemInfo _oldSkillItemInfo) {

        // A slot without a Skill leaves every detail label and the button as they were.
        if (_oldSkillItemInfo.skill == null) {
            return;
        }

        //skill description
        skillDescribeLbl.text = _oldSkillItemInfo.skill.description;
        if (scrollBar != null) {
            // Scrolls a long description back to its top for each new skill.
            scrollBar.scrollValue = 0;
        }
        //skill name
        skillName.text = "[f8c460]"+_oldSkillItemInfo.skill.name+"[-]";

        //button
        if (!_oldSkillItemInfo.skillIsLearn) {
            // Skills unlock in chain order: a later skill is learnable only once the slot before
            // it is learned.
            if (_oldSkillItemInfo.count > 0) {
                //the previous skill
                SkillItemInfo tempSkillItemInfo = skillItemList[_oldSkillItemInfo.count - 1].GetComponent<SkillItemInfo>();
                //check whether the previous skill is learned
                if (tempSkillItemInfo.skillIsLearn) {
                    SetLearnBtnType(true, I18nMessagesManager.gettext("学习"));
                } else {
                    string lblLearnSkillStr = I18nMessagesManager.gettext("需要学习技能：")+tempSkillItemInfo.skill.name;
                    canNotLearnSkillLbl.text = "[ff4d4d]" + lblLearnSkillStr;
                    // Prerequisite missing: the button is hidden and a red hint names the previous
                    // skill. The cost labels stay visible.
                    learnBtn.SetActive(false);
                    needSkillPointLbl.enabled = true;
                    needSkillLabel.enabled = true;
                }
            } else {
                SetLearnBtnType(true, I18nMessagesManager.gettext("学习"));
            }
        } else {
            SetLearnBtnType(false, I18nMessagesManager.gettext("已学习"));
        }

        // Thresholds are cumulative, so the cost is the step from the previous slot. With
        // thresholds [1,3,6], slot 2 costs 6 - 3 = 3 points.
        if (_oldSkillItemInfo.count > 0) {
            SkillItemInfo tempSkillItemInfo = skillItemList[_oldSkillItemInfo.count - 1].GetComponent<SkillItemInfo>();
            needSkillPoint = oldSkillItemInfo.skillPoint - tempSkillItemInfo.skillPoint;
            if (tempSkillItemInfo.skillIsLearn) {
                // Green when the pet can afford the step or the skill is already learned, red
                // otherwise.
                if (remainSkillPoint >= needSkillPoint || oldSkillItemInfo.skillIsLearn) {
                    needSkillPointLbl.text = "[4bff39]" + needSkillPoint;
                } else {
                    needSkillPointLbl.text = "[ff4d4d]" + needSkillPoint;
                }
            } else {
                needSkillPointLbl.text = "[4bff39]" + needSkillPoint;
            }
        } else {
            // The first slot has no predecessor, so its cost is its whole threshold.
            needSkillPoint = oldSkillItemInfo.skillPoint;
            if (oldSkillItemInfo.skillIsLearn) {
                if (remainSkillPoint >= needSkillPoint || oldSkillItemInfo.skillIsLearn) {
                    needSkillPointLbl.text = "[4bff39]" + needSkillPoint;
                } else {
                    needSkillPointLbl.text = "[ff4d4d]" + needSkillPoint;
                }
            } else {
                needSkillPointLbl.text = "[4bff39]" + needSkillPoint;
            }
        }

    }


    /// <summary>
    /// Set the learn button state
    /// </summary>
    /// <param name="b"></param>
    private void SetLearnBtnType(bool b, string labelStr) {
        // Each call shows the button again and clears the red hint, undoing the prerequisite
        // branch of SetSkillDescoribe.
        learnBtn.SetActive(true);
        canNotLearnSkillLbl.text = "";
        //button
        learnBtn.GetComponent<UIButton>().UpdateColor(b, true);
        learnBtn.GetComponent<BoxCollider>().enabled = b;
        learnBtn.transform.Find("Label").GetComponent<UILabel>().text = labelStr;
        //needed points
        needSkillPointLbl.enabled = b;
        needSkillLabel.enabled = b;
    }


    /// <summary>
    /// Understand skill button
    /// </summary>
    private void ClickUnderstandSkillBtn() {
        // UpdateSkillPanel runs as the close callback, so the panel reloads after skills are
        // understood.
        ProxyUnderstandSkillModule.Open(UpdateSkillPanel);
    }

    //refresh the panel after understanding skills
    private void UpdateSkillPanel() {
        // A full Start rereads CurrPet and rebuilds selections, then the skill marks are
        // recomputed.
        Start();
        SetPetSkillTipMark();
    }

    /// <summary>
    /// Set the pet's remaining skill points
    /// </summary>
    private void RemainSkillPoint() {
        // Example: a pet with 10 points and series totals 3 and 4 gives allSkillPoint 7 and
        // remainSkillPoint 3.
        allSkillPoint = 0;
        remainSkillPoint = 0;
        int petLastSkillPoint = petDto.skillPoint;
        for (int i = 0; i < petDto.petSkillDto.skillSeriesDtos.Count; i++) {
            allSkillPoint = allSkillPoint + petDto.petSkillDto.skillSeriesDtos[i].skillPoint;
        }
        remainSkillPoint = petLastSkillPoint - allSkillPoint;
        remainSkillPointLbl.text = "[4bff39]" + remainSkillPoint;
    }


    /// <summary>
    /// Confirm learning
    /// </summary>
    private void OnClickSureAssign() {
        if (oldSkillItemInfo == null) {
            return;
        }
        if (remainSkillPoint >= needSkillPoint) {

            // Disabled to stop double clicks. It is enabled again on success or cancel. On the
            // failure path it is enabled again in SendFailed.
            learnBtn.GetComponent<BoxCollider>().enabled = false;

            //build the skill series allocation string
            string allocate = null;
            // The request carries every series' total as "id:points" joined by commas, for example
            // "11:6,12:0".
            List<SkillSeriesDto> skillSeriesDtos = petDto.petSkillDto.skillSeriesDtos;
            for (int i = 0; i < skillSeriesDtos.Count; i++) {
                if (skillSeriesDtos[i].skillSeriesId == oldSkillItemInfo.skillSeriesDto.skillSeriesId) {
                    // The selected series is sent at the threshold of the chosen slot, that is,
                    // its total after learning; the other series keep their current totals.
                    allocate = allocate + oldSkillItemInfo.skillSeriesDto.skillSeriesId + ":" + oldSkillItemInfo.skillPoint + ",";
                } else {
                    allocate = allocate + skillSeriesDtos[i].skillSeriesId + ":" + skillSeriesDtos[i].skillPoint + ",";
                }
            }
            if (allocate != null && allocate.Length > 0) {
                // Drops the trailing comma the loop leaves behind.
                allocate = allocate.Remove(allocate.Length - 1, 1);
            }


            //1 first scene
            if (WorldManager.Instance.InFirstScene()) {

                // Blocks slot selection until SendSuccessed or SendFailed runs.
                canSelectNextSkill = false;

                GeneralRequest req = PetService.allocate(petDto.id, allocate);
                ServiceRequestAction.requestServer(req, I18nMessagesManager.gettext("学习技能中"), SendSuccessed, SendFailed, null, null, null, null);
            }
            //2 other scenes
            else {
                WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("学习[f8c460]")
                    + oldSkillItemInfo.skill.name
                    + I18nMessagesManager.gettext("[-]需要消耗")
                    + needSkillPoint
                    + I18nMessagesManager.gettext("点技能点,是否确认学习该技能？"),
                    I18nMessagesManager.gettext("学习"), delegate() {
                        // allocate stays null when the pet has no series, and then nothing is
                        // sent.
                        if (allocate == null) return;
                        canSelectNextSkill = false;
                        GeneralRequest req = PetService.allocate(petDto.id, allocate);
                        ServiceRequestAction.requestServer(req, I18nMessagesManager.gettext("学习技能中"), SendSuccessed, SendFailed, null, null, null, null);
                    },
                    I18nMessagesManager.gettext("取消"), delegate {
                        // Cancel re-enables the button that was disabled above.
                        learnBtn.GetComponent<BoxCollider>().enabled = true;
                        });
            }
        } else {
            // Not enough points: only a red tip is shown, and the button stays enabled.
            TipManager.AddRedTip(I18nMessagesManager.gettext("您的剩余技能点不足"));
        }
    }


    private void SendSuccessed(GeneralResponse e) {
        // Unity's overloaded equality is true for a destroyed component, so a reply that arrives
        // after the panel is gone is ignored.
        if (this == null) {
            return;
        }

        canSelectNextSkill = true;
        learnBtn.GetComponent<BoxCollider>().enabled = true;
        ProxyQuestionModule.MissionAcceptTips(I18nMessagesManager.gettext("[ffffff]成功学习技能:[-][f8c460]") + oldSkillItemInfo.skill.name, true);
        // Patches local data instead of reloading: the series total becomes the learned slot's
        // threshold, which RemainSkillPoint and later refills read.
        oldSkillItemInfo.skillSeriesDto.skillPoint = oldSkillItemInfo.skillPoint;
        oldSkillItemInfo.skillIsLearn = true;
        oldSkillItemInfo.JudgeHowToShowTheItem(true);
        SetLearnBtnType(false, I18nMessagesManager.gettext("已学习"));
        // Example: remaining 7, series total raised from 3 to 6, so RemainSkillPoint now yields 4.
        RemainSkillPoint();
        // Brightens the arrow leading into the newly learned slot.
        if (oldSkillItemInfo.count > 0 && skillArrowList[oldSkillItemInfo.count - 1] != null) {
            skillArrowList[oldSkillItemInfo.count - 1].GetComponent<UISprite>().spriteName = "skillarowed";
            skillArrowList[oldSkillItemInfo.count - 1].GetComponent<UISprite>().alpha = 1;
        }
        oldSkillSeriesBtn.SetSkillCount();

        // The series now holds a learned skill, so reset becomes available.
        SetResetBtnType(true);
        SetPetSkillTipMark();

        // Moves the selection to the first unlearned slot. The loop stops at the first unlearned
        // slot even when it lies past this series' length, and then the selection stays put.
        foreach (GameObject skillObj in skillItemList) {
            if (!skillObj.GetComponent<SkillItemInfo>().skillIsLearn) {
                if (skillObj.GetComponent<SkillItemInfo>().count < oldSkillSeriesBtn.skillSeriesDto.skillSeries.skillId.Count) {
                    SetSkillItem(skillObj.GetComponent<SkillItemInfo>());
                }
                return;
            }
        }

    }


    private void SendFailed(ErrorResponse e) {
        // Unblocks selection even when the panel is gone.
        canSelectNextSkill = true;
        // The collider is touched only if the component still exists.
        if (this != null) {
            learnBtn.GetComponent<BoxCollider>().enabled = true;
        }
        TipManager.AddRedTip(e.message);
    }


    /// <summary>
    /// Clicking the pet avatar shows all pets, with the current one selected
    /// </summary>
    private void OnClickPetFace() {
        // The pet chooser lists every pet and reports the pick to OnPetSelectCallBack.
        ProxyChosePet.Open(PetCageModel.Instance.getPets(), OnPetSelectCallBack, true);
    }

    //show the skill info of the selected pet
    private void OnPetSelectCallBack(PetDto petDto, int page) {

        // A null pick leaves the panel unchanged.
        if (petDto != null) {

            if (oldSkillSeriesBtn != null) {
                oldSkillSeriesBtn.SetBtnType(false);
            }
            oldSkillSeriesBtn = null;

            if (oldSkillItemInfo != null) {
                oldSkillItemInfo.SetSelected(false);
                oldSkillItemInfo = null;
            }
            // CurrPet must be set before Start, because Start reads the pet from it.
            PetCageModel.Instance.CurrPet = petDto;

            Start();

        }

    }   



    /// <summary>
    /// Reset the selected skill series
    /// </summary>
    private void ClearAllSkillSeriesData() {
        // Reset needs both a selected series and a selected slot; otherwise the click does
        // nothing.
        if (oldSkillSeriesBtn == null) {
            return;
        }

        if (oldSkillItemInfo == null) {
            return;
        }
        
        // Static config entry 1247 holds an item id as text; int.Parse throws if the value is not
        // numeric.
        StaticConfig propId = DataCache.getDtoByCls<StaticConfig>(1247);
        RealItem props = DataCache.getDtoByCls<GeneralItem>(int.Parse(propId.value)) as RealItem;

        //the bag holds the reset item: consume it
        if (JudgePlayerHasProp()) {
            if (props != null) {
                WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("重置妖灵技能系[f8c460]")
                                                            + oldSkillSeriesBtn.skillSeriesDto.skillSeries.name
                                                            + I18nMessagesManager.gettext("[-]需要消耗一个[f8c460]")
                                                            + props.name
                                                            + I18nMessagesManager.gettext("[-]，是否确认重置?"), I18nMessagesManager.gettext("重置"), delegate() {

                                                                // The reset button is disabled until
                                                                // ResetSkillSuccess or ResetSkillFail answers.
                                                                SetResetBtnType(false);
                                                                ServiceRequestAction.requestServer(PetService.resetSkillPoint(petDto.id, oldSkillSeriesBtn.skillSeriesDto.skillSeriesId), I18nMessagesManager.gettext("重置技能系中"), ResetSkillSuccess, ResetSkillFail, null, null, null, null);

                                                            }, I18nMessagesManager.gettext("取消"), delegate {
                                                                
                                                            });
            }
        }
        else if (props is RealItem) { //otherwise pay the item's price in premium currency
            // If the item is not owned, the reset is priced at the item's buyPrice in premium
            // currency.
            RealItem tempItem = props;

            WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("重置妖灵技能系[f8c460]") 
                                                        + oldSkillSeriesBtn.skillSeriesDto.skillSeries.name 
                                                        + I18nMessagesManager.gettext("[-]需要花费") 
                                                        + tempItem.buyPrice + I18nMessagesManager.gettext("元宝，是否确认重置?"), I18nMessagesManager.gettext("重置"), delegate() {

                // When the currency check fails, no request is sent and the reset button stays as
                // it was.
                if (AppUtils.CheckGoldPass(tempItem.buyPrice, true)) {

                    SetResetBtnType(false);
                    ServiceRequestAction.requestServer(PetService.resetSkillPoint(petDto.id, oldSkillSeriesBtn.skillSeriesDto.skillSeriesId), I18nMessagesManager.gettext("重置技能系中"), ResetSkillSuccess, ResetSkillFail, null, null, null, null);

                }
            }, I18nMessagesManager.gettext("取消"), delegate {
               
            });
        }
        

    }

    /// <summary>
    /// ResetSkillPoint zeroes the series total before ResetSkillItemInfo refills, so every
    /// threshold compares against 0 and every slot shows as unlearned.
    /// </summary>
    private void ResetSkillSuccess(GeneralResponse e) {
        TipManager.AddGreenTip(I18nMessagesManager.gettext("成功重置技能系:") + oldSkillSeriesBtn.skillSeriesDto.skillSeries.name);
        ResetSkillPoint();
        ResetSkillItemInfo();
        SetResetBtnType(false);
        SetPetSkillTipMark();
    }

    /// <summary>
    /// The server refused, so the reset button is re-enabled.
    /// </summary>
    private void ResetSkillFail(ErrorResponse e) {
        TipManager.AddRedTip(e.message);
        SetResetBtnType(true);
    }

    //check whether the player's bag holds the reset item
    private bool JudgePlayerHasProp() {
        // Scans the bag for the item id held in config entry 1247.
        StaticConfig propId = DataCache.getDtoByCls<StaticConfig>(1247);
        List<PackItemDto> pactPropsList = PacketModel.Instance.getData();
        if (pactPropsList != null) {
            foreach (PackItemDto props in pactPropsList) {
                if (props.itemId == int.Parse(propId.value)) {
                    return true;
                }   
            }            
        }
        // An empty or null bag counts as not owning the item.
        return false;
    }

    /// <summary>
    /// Reset the skill points
    /// </summary>
    private void ResetSkillPoint() {
        // Refunds the series total to the pool. Example: remaining 2 plus a series total of 6
        // gives 8.
        remainSkillPoint = remainSkillPoint + oldSkillSeriesBtn.skillSeriesDto.skillPoint;
        remainSkillPointLbl.text = "[4bff39]" + remainSkillPoint;
        oldSkillSeriesBtn.skillSeriesDto.skillPoint = 0;
        // Also clears the button's count, so a later JudgeResetCanClick keeps reset disabled.
        oldSkillSeriesBtn.learnedSkillCount = 0;
        oldSkillSeriesBtn.learnedSkillCountLbl.text = "";
    }

    //restore the initial state of the skills
    private void ResetSkillItemInfo() {
        // Refills the same series without hiding slots first, then reselects its first unlearned
        // skill, which after a reset is slot 0.
        JudgeShowSkillItemOrNot(oldSkillSeriesBtn.skillSeriesDto);
    }

    /// <summary>
    /// Set whether the reset button can be clicked
    /// </summary>
    private void JudgeResetCanClick() {
        // Reset is clickable only while the selected series has at least one learned skill.
        if (oldSkillSeriesBtn != null) {
            if (oldSkillSeriesBtn.learnedSkillCount > 0) {
                SetResetBtnType(true);
            } else {
                SetResetBtnType(false);
            }
        } else {
            SetResetBtnType(false);
        }

    }

    private void SetResetBtnType(bool b) {
        // The button's look and its collider are set together, so its appearance matches whether
        // it can be clicked.
        resetBtn.UpdateColor(b, true);
        resetBtn.GetComponent<BoxCollider>().enabled = b;
    }

    //show the skill help window
    private void OnShowHelp() {
        AppUtils.ShowHelpWindow(13, 0);
    }

    private void SetPetSkillTipMark() {
        // Skipped until SetPetFaceAndName has created the avatar cell.
        if (petCell != null) {
            petCell.JudgePetSkill();
            // Pets in the lineup also trigger a recheck across the whole lineup.
            if (PetLineupSkillUIInfoModel.Instance.JugdePetInLineup(petDto.id)) {
                PetLineupSkillUIInfoModel.Instance.JudgePetSkillAllInLineup();
            }
        } 
    }
}
