/*
 * Shows a property panel for the pet that PetCageModel marks as current: its name, level,
 * portrait, category labels, experience bar, base and derived combat stats, and a five-sided
 * aptitude chart drawn as a mesh. Awake spawns the portrait cell, registers OnCurrPetUpDate as the
 * model's current-pet callback and renders once. That callback, the pet chooser and Destroy keep
 * the registration and the cached _petDto in step with the model. SetPet refreshes everything: it
 * calls upDateExp and upDateProperty, fills the aptitude radii and then DrawPentagon, which reads
 * them. The public handlers open related modules, a message box listing every battle stat, or the
 * reset window.
 */
using UnityEngine;
using com.obrevel.xy.modules.player;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.pet.data;
using System;

/// <summary>
/// Tab view for one pet. Every display method reads the cached _petDto, so it must be set before
/// SetPet runs.
/// </summary>
public class PetPropertyNavigatorContent : BaseTabContentView {
    /*
    野生（天赋型）品质：力敏智精耐100；繁殖（成长型）品质：120；变异（偏向型）品质：150
    */
    const float _MaxQualification = 150;
    /// <summary>
    /// Radius in mesh units that the pentagon spokes scale against. SetPet multiplies a rounded
    /// square root by this value divided by 12, so one step of the root adds 5 units.
    /// </summary>
    const float _MaxQualificationLenght = 60f;
    public UILabel petNameLal;//妖灵名称
    public UILabel petLVLal;//妖灵等级
    /// <summary>
    /// Parent object that the portrait cell prefab is instantiated under in Awake.
    /// </summary>
    public GameObject petCellPos;
    public UILabel petShapeTypeLal;//妖灵形状
    public UILabel petRaceLal;//妖灵种族
    public UILabel petNatureLal;//属性
    public UILabel petPopulationLal;//体型
    public UILabel petLevelLal;//品阶
    public UILabel petType;//类型
    public UISlicedSprite petExpBarSprite;//经验进度条格子
    //经验
    public UILabel petExpLal;
    public UILabel petCombatEffectivenessLal;
    public UILabel petPowerLal;
    public UILabel petAgilityLal;
    public UILabel petIntelligenceLal;
    public UILabel petEnduranceLal;
    public UILabel petSpiritLal;
    public UILabel petActionSpeedLal;
    public UILabel petHpLal;
    public UILabel petPhyAttackLal;
    public UILabel petMagicAttackLal;
    public UILabel petPhyDefenseLal;
    public UILabel petMagicDefenseLal;
    public UILabel treatmentLal;
    public UILabel basePowerLal;
    public UILabel baseAgilityLal;
    public UILabel baseIntelligenceLal;
    public UILabel baseEnduranceLal;
    public UILabel baseSpiritLal;
	/// <summary>
	/// Object whose MeshFilter receives the five-triangle aptitude mesh built in DrawPentagon.
	/// </summary>
	public GameObject pentagonDraw;//绘制五边形资质
    public UIButton addPetExpBtn;//加经验按钮
    /// <summary>
    /// These five fields hold spoke lengths in mesh units, not raw aptitudes. SetPet writes them
    /// and DrawPentagon reads them, so SetPet must fill them first.
    /// </summary>
    float _IntelligenceQualification;//智力资质
    float _AgilityQualification;//敏捷资质
    float _PowerQualification;//力量资质
    float _EnduranceQualification;//耐力资质
    float _SpiritQualification;//灵力资质
    PetTextureCell petFace;//妖灵形象
    /// <summary>
    /// Pet currently displayed. It is replaced by the model callback and by the chooser callback,
    /// and read by every update method and button handler.
    /// </summary>
    PetDto _petDto;

    GameObject mPetCellPrefab;
    
    private void Awake () {
        //加载妖灵形象预设
        mPetCellPrefab =ResourcePoolManager.Instance.SpawnUIPrefab ("Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellPrefab") as GameObject;
        if (null == mPetCellPrefab) {
            GameDebuger.Log ("mPetCellPrefab == null",true);
        return;
        }
        GameObject go = NGUITools.AddChild (petCellPos, mPetCellPrefab);
        petFace = go.GetComponent<PetTextureCell> ();
        // This is a plain assignment, so it replaces any handler already stored on the model.
        // Destroy clears it again.
        PetCageModel.Instance.OnCurrPetUpDate = OnCurrPetUpDate;
        _petDto = PetCageModel.Instance.CurrPet;

        SetPet ();
       
    }
    /// <summary>
    /// Called through the model's callback: it re-reads the model's current pet and redraws the
    /// whole panel.
    /// </summary>
    void OnCurrPetUpDate() {
        _petDto = PetCageModel.Instance.CurrPet;
        SetPet ();
    }
    void SetPet() {
        Pet pet = _petDto.pet;
        // The name is tinted by a colour that AppUtils derives from the pet's quality. The level
        // text is appended separately in a fixed colour.
        petNameLal.text = AppUtils.createColorText (_petDto.name, AppUtils.GetColorByPetQuality(_petDto)); 
        petLVLal.text = AppUtils.createColorText (" Lv" + _petDto.grade,0xFFFFFF);
        // Wires OnClickPetFace as the portrait's click handler, so tapping the portrait opens the
        // pet chooser.
        petFace.setData (_petDto, OnClickPetFace, string.Empty);
        petFace.SetSelect (true);
        // The two branches reuse the same labels for different data. With variety 0, the race,
        // nature and level labels show race, nature and rank. Otherwise, the race label shows the
        // current cultivation, the nature label shows the cultivation cap, and the level label
        // shows race. The shape label is moved to a different fixed position in each layout.
        if (pet.variety == 0) {
            petRaceLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("种族："), 0x549686) + AppUtils.createColorText (_petDto.race.name, 0xFEF9AD);
            petShapeTypeLal.gameObject.transform.localPosition = new Vector3 (-91, 65, 0);
            petShapeTypeLal.text = "[" + AppUtils.getShapeType (_petDto.pet.shapeType) + "]";
            petNatureLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("属性："), 0x549686) + AppUtils.createColorText (AppUtils.getPetNature (_petDto.nature), 0xFEF9AD);
            petPopulationLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("体型："), 	0x549686) + AppUtils.createColorText (AppUtils.getPopulation (_petDto.pet.population), 0xFEF9AD);

            if (_petDto.degree > 0) {
                petLevelLal.text =AppUtils.createColorText (I18nMessagesManager.gettext ("品阶："), 0x549686) + AppUtils.createColorText ("" + _petDto.level,0xFEF9AD);
            } else {
                petLevelLal.text =AppUtils.createColorText (I18nMessagesManager.gettext ("品阶："), 0x549686) + AppUtils.createColorText (""+_petDto.level,0xFEF9AD);
            }
 

            // A type of 1 is shown as the spell category; every other value falls to the physical
            // category.
            petType.text = AppUtils.createColorText (I18nMessagesManager.gettext ("类型："), 0x549686) + AppUtils.createColorText (_petDto.type==1?I18nMessagesManager.gettext ("法术系"):I18nMessagesManager.gettext ("物理系"),0xFEF9AD);
        } else {
            // Cultivation values are coloured by AppUtils according to their cultivation id, so
            // the current value and the cap can differ in colour.
            petRaceLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("当前境界："), "1fdbad") + AppUtils.createColorText (_petDto.cultivation.name, AppUtils.GetColorByCultivation(_petDto.cultivationId) );
            petNatureLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("境界上限："), "1fdbad") + AppUtils.createColorText (_petDto.pet.maxCultivation.name, AppUtils.GetColorByCultivation(_petDto.pet.maxCultivationId));
            petPopulationLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("体型："), 0x549686) + AppUtils.createColorText (AppUtils.getPopulation (_petDto.pet.population), 0xFEF9AD);
            petLevelLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("种族："), 0x549686) + AppUtils.createColorText (_petDto.race.name, 0xFEF9AD);
            petShapeTypeLal.gameObject.transform.localPosition = new Vector3 (85, 25, 0);
            petShapeTypeLal.text = "[" + AppUtils.getShapeType (_petDto.pet.shapeType) + "]";
            petType.text = AppUtils.createColorText (I18nMessagesManager.gettext ("类型："), 0x549686) + AppUtils.createColorText (_petDto.type==1?I18nMessagesManager.gettext ("法术系"):I18nMessagesManager.gettext ("物理系"),0xFEF9AD);
        }
        upDateExp ();
        upDateProperty ();
        // The base labels show the raw initial attributes. The stat labels filled in
        // upDateProperty show values scaled by grade.
        basePowerLal.text = I18nMessagesManager.gettext ("力量 ") + _petDto.initPower;
        baseAgilityLal.text = I18nMessagesManager.gettext ("敏捷 ") + _petDto.initAgility;
        baseIntelligenceLal.text = I18nMessagesManager.gettext ("智力 ") + _petDto.initIntelligence;
        baseEnduranceLal.text = I18nMessagesManager.gettext ("耐力 ") + _petDto.initEndurance;
        baseSpiritLal.text = I18nMessagesManager.gettext ("精神 ") + _petDto.initSpirit;
        // The square root is rounded by adding 0.5 and truncating, then scaled by 60/12. For
        // example, 100 gives root 10, 10.5 truncates to 10, and 10 × 5 = 50. A value of 120 gives
        // 10.95 + 0.5 → 11 → 55, and 150 gives 12.25 + 0.5 → 12 → 60.
        _IntelligenceQualification =(int)(Math.Pow(_petDto.initIntelligence, 0.5)+ 0.5) * _MaxQualificationLenght/12;
        _AgilityQualification= (int)(Math.Pow(_petDto.initAgility, 0.5)+ 0.5) * _MaxQualificationLenght/12;
        _PowerQualification = (int)(Math.Pow(_petDto.initPower, 0.5)+ 0.5) * _MaxQualificationLenght/12;
        _EnduranceQualification = (int)(Math.Pow(_petDto.initEndurance, 0.5)+ 0.5) * _MaxQualificationLenght/12;
        _SpiritQualification = (int)(Math.Pow(_petDto.initSpirit, 0.5)+ 0.5) * _MaxQualificationLenght/12;
        DrawPentagon();
    }
    /// <summary>
    /// Recomputes the displayed stats on the client from the pet's initial attributes and grade
    /// through PetPropertyUtils, rather than showing stored battle values. Each basal attribute
    /// feeds the derived stats; physical defence takes three of them.
    /// </summary>
    void upDateProperty() {
        BattlePropertiesDto bpd = _petDto.bpDto;
        int basalPower = PetPropertyUtils.basalProperty(_petDto.initPower,_petDto.grade);
        int basalAgility = PetPropertyUtils.basalProperty(_petDto.initAgility,_petDto.grade);
        int basalIntelligence = PetPropertyUtils.basalProperty(_petDto.initIntelligence,_petDto.grade);
        int basalEndurance = PetPropertyUtils.basalProperty(_petDto.initEndurance,_petDto.grade);
        int basalSpirit = PetPropertyUtils.basalProperty(_petDto.initSpirit, _petDto.grade);
        petPowerLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("力量："), 0x549686) + AppUtils.createColorText (basalPower.ToString(), 0xFEF9AD);
        petAgilityLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("敏捷："), 0x549686) + AppUtils.createColorText (basalAgility.ToString(), 0xFEF9AD);
        petIntelligenceLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("智力："), 0x549686) + AppUtils.createColorText (basalIntelligence.ToString(), 0xFEF9AD);
        petEnduranceLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("耐力："), 0x549686) + AppUtils.createColorText (basalEndurance.ToString(), 0xFEF9AD);
        petSpiritLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("精神："), 0x549686) + AppUtils.createColorText (basalSpirit.ToString(), 0xFEF9AD);
        int maxHp=PetPropertyUtils.maxHP(_petDto,basalEndurance);
        int physicsAttack=PetPropertyUtils.phyAttack(_petDto, basalPower);
        int magicAttack=PetPropertyUtils.magicAttack(_petDto, basalIntelligence);
        int physicsDefence=PetPropertyUtils.phyDefense(_petDto, basalEndurance, basalPower, basalAgility);
        int magicDefence=PetPropertyUtils.magicDefense(_petDto, basalSpirit);
        int actionSpeed=PetPropertyUtils.speed(_petDto, basalAgility);
        int treat=PetPropertyUtils.treatment(_petDto, basalSpirit);
        petHpLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("生命："), 0x549686) + AppUtils.createColorText (maxHp.ToString(), 0xFEF9AD);
        petActionSpeedLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("速度："), 0x549686) + AppUtils.createColorText (actionSpeed.ToString(), 0xFEF9AD);
        petPhyAttackLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("物攻："), 0x549686) + AppUtils.createColorText (physicsAttack.ToString(), 0xFEF9AD);
        petMagicAttackLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("法攻："), 0x549686) + AppUtils.createColorText (magicAttack.ToString(), 0xFEF9AD);
        petPhyDefenseLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("物防："), 0x549686) + AppUtils.createColorText (physicsDefence.ToString(), 0xFEF9AD);
        petMagicDefenseLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("法防："), 0x549686) + AppUtils.createColorText (magicDefence.ToString(), 0xFEF9AD);
        treatmentLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("治疗："), 0x549686) + AppUtils.createColorText (treat.ToString(), 0xFEF9AD);
        // Combat rating combines only HP, the two attacks and the two defences. Speed and
        // treatment are displayed but not passed in.
        int combatEffectiveness=PetPropertyUtils.CombatEffectiveness(maxHp, physicsAttack, magicAttack, physicsDefence, magicDefence);
        petCombatEffectivenessLal.text = AppUtils.createColorText (I18nMessagesManager.gettext ("战斗力："), 0x549686) + AppUtils.createColorText (combatEffectiveness.ToString(), 0xFEF9AD);
    }
    void upDateExp(){
        // Full width of the experience bar. The bar is drawn by setting localScale.x between 0 and
        // this value, with height fixed at 22.
        float f=448;
        //判断妖灵等级是否到顶
        if (_petDto.petGrade.needExp [_petDto.pet.population - 1] == 0 || _petDto.grade >= AppUtils.getBaseFactor(1245,0) ) {
            petExpLal.text =I18nMessagesManager.gettext ("满级");
            if (!NGUITools.GetActive (petExpBarSprite.gameObject)) {
                petExpBarSprite.gameObject.SetActive (true);
            }
            petExpBarSprite.transform.localScale = new Vector3 (f,22,1);
            NGUITools.SetActiveSelf (this.addPetExpBtn.gameObject, false);
        } else {
            // Shows current/required experience, for example 300/1200.
            petExpLal.text =  AppUtils.toText("{}/{}", string.Empty + _petDto.exp, string.Empty + _petDto.petGrade.needExp [_petDto.pet.population - 1]);
            // The float cast keeps this from being integer division. For example, 448 × 300 / 1200
            // = 112 units of bar width. Experience above the requirement is clamped to the full
            // 448.
            float percentage =  f * _petDto.exp /(float) _petDto.petGrade.needExp [_petDto.pet.population - 1];
            if (percentage > f) {
                percentage = f;
            }
            // With no experience the sprite is hidden rather than scaled to zero width.
            if (percentage == 0) {
                petExpBarSprite.gameObject.SetActive (false);
            } else {
                petExpBarSprite.gameObject.SetActive (true);
                petExpBarSprite.transform.localScale = new Vector3 (percentage,22,1);
            }
        }
      
    }

    /// <summary>
    /// Walks the pet's equipment until the first entry whose equipment has partType 0. From its
    /// main properties it takes the effect paired with id 10 as physical attack and with id 11 as
    /// magic attack, then stops searching. Null entries and entries without equipment data are
    /// skipped.
    /// </summary>
    void upDateWeapon() {
        int weaponPhyAttack = 0;
        int weaponMagAttack = 0;
        if (null!= _petDto.equipmentDtos && _petDto.equipmentDtos.Count > 0) {
            foreach (EquipmentDto ed in _petDto.equipmentDtos) {
                if (null != ed && null != ed.equipment) {
                    Equipment equip_info = ed.equipment;
                    if (equip_info.partType == 0) {
                        // The loop runs over the shorter of the id and effect lists, so an index
                        // is never read past the end of either list.
                        int main_count = equip_info.mainPropertyId.Count > equip_info.mainPropertyEffect.Count ? (equip_info.mainPropertyEffect.Count) : equip_info.mainPropertyId.Count;
                        for (int j = 0; j < main_count; j++) {
                            if (equip_info.mainPropertyId [j] == 10) {
                                weaponPhyAttack = equip_info.mainPropertyEffect [j];
                            } else if (equip_info.mainPropertyId [j] == 11) {
                                weaponMagAttack = equip_info.mainPropertyEffect [j];
                            } else {
                            }
                        }
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds a text dump of the pet's battle-property DTO, starting with the pet id, and shows it
    /// in a message box. Fragments with a trailing newline alternate with fragments without one, so
    /// most lines hold four tab-separated name:value pairs.
    /// </summary>
    public void OnShowMoreProperty() {
        BattlePropertiesDto bpd = _petDto.bpDto;
        string closeMsg = _petDto.id + "\n";
        closeMsg+= AppUtils.toText("{}:{}	{}:{}\n", I18nMessagesManager.gettext ("血量"), bpd.hp + string.Empty, I18nMessagesManager.gettext ("血量上限"), bpd.maxHp + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}", I18nMessagesManager.gettext ("法力"), bpd.mp + string.Empty, I18nMessagesManager.gettext ("法力上限"), bpd.maxMp + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}\n", I18nMessagesManager.gettext ("武器攻击力"), bpd.weapon + string.Empty, I18nMessagesManager.gettext ("物攻"), bpd.phyAttack + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}", I18nMessagesManager.gettext ("物防"), bpd.phyDefense + string.Empty, I18nMessagesManager.gettext ("物暴击率"), bpd.phyCritRate + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}\n", I18nMessagesManager.gettext ("物命中率"), bpd.phyHitRate + string.Empty, I18nMessagesManager.gettext ("物闪避率"), bpd.phyDodgeRate + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}", I18nMessagesManager.gettext ("法攻"), bpd.magicAttack + string.Empty, I18nMessagesManager.gettext ("法防"), bpd.magicDefense + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}\n", I18nMessagesManager.gettext ("法暴击率"), bpd.magicCritRate + string.Empty, I18nMessagesManager.gettext ("法命中率"), bpd.magicHitRate + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}", I18nMessagesManager.gettext ("法闪避率"), bpd.magicDodgeRate + string.Empty, I18nMessagesManager.gettext ("连击率"), bpd.batterRate + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}\n", I18nMessagesManager.gettext ("治疗能力"), bpd.treatment + string.Empty, I18nMessagesManager.gettext ("格挡率"), bpd.blockRate + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}", I18nMessagesManager.gettext ("招架率"), bpd.parryRate + string.Empty, I18nMessagesManager.gettext ("行动速度"), bpd.actionSpeed + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}\n", I18nMessagesManager.gettext ("反击率"), bpd.squelchRate + string.Empty, I18nMessagesManager.gettext ("反击加强"), bpd.squelchStrengthen + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}", I18nMessagesManager.gettext ("反震伤害百分比"), bpd.reoundPercent + string.Empty, I18nMessagesManager.gettext ("吸血百分比"), bpd.absorbPercent + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}\n", I18nMessagesManager.gettext ("冰抗性"), bpd.ice + string.Empty, I18nMessagesManager.gettext ("冰伤害加深"), bpd.iceDeepen + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}", I18nMessagesManager.gettext ("冰防御力"), bpd.iceDefense + string.Empty, I18nMessagesManager.gettext ("火抗性"), bpd.fire + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}\n", I18nMessagesManager.gettext ("火伤害加深"), bpd.fireDeepen + string.Empty, I18nMessagesManager.gettext ("火防御力"), bpd.fireDefense + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}", I18nMessagesManager.gettext ("雷抗性"), bpd.thunder + string.Empty, I18nMessagesManager.gettext ("雷伤害加深"), bpd.thunderDeepen + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}\n", I18nMessagesManager.gettext ("雷防御力"), bpd.thunderDefense + string.Empty, I18nMessagesManager.gettext ("毒素抗性"), bpd.toxin + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}", I18nMessagesManager.gettext ("毒伤害加深"), bpd.toxinDeepen + string.Empty, I18nMessagesManager.gettext ("毒防御力"), bpd.toxinDefense + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}\n", I18nMessagesManager.gettext ("物理抗性"), bpd.phy + string.Empty, I18nMessagesManager.gettext ("混乱抵抗率"), bpd.chaos + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}", I18nMessagesManager.gettext ("昏睡抵抗率"), bpd.lethargy + string.Empty, I18nMessagesManager.gettext ("狂暴抵抗率"), bpd.frantic + string.Empty);
        closeMsg+= AppUtils.toText("{}:{}	{}:{}\n", I18nMessagesManager.gettext ("石化抵抗率"), bpd.petrifaction + string.Empty, I18nMessagesManager.gettext ("禁魔抵抗率"), bpd.demon + string.Empty);
        // The message box is opened with a null callback, so closing it triggers nothing here.
        WindowManager.showMessageBox (closeMsg,null);
    }
    void OnClickPetFace(PetDto petDto) {
        // Opens the chooser over all pets in the model, with OnPetSelectCallBack receiving the
        // choice.
        ProxyChosePet.Open (PetCageModel.Instance.getPets (), OnPetSelectCallBack, true);
    }
    
    void OnPetSelectCallBack(PetDto petDto, int page) {
        // A null selection leaves the model, the cached pet and the display unchanged. Otherwise
        // the model's current pet and the local cache are both updated before redrawing.
        if (null != petDto) {
            PetCageModel.Instance.CurrPet = petDto;
            _petDto = petDto;
            SetPet ();
        }
    }

	///加经验进升级界面
    public void OnAddPetExp() {
        // Experience is refused once the pet's grade exceeds the player's grade plus the offset
        // from getBaseFactor. For example, with player grade 40 and an offset of 5, a grade-46 pet
        // is blocked.
        if (_petDto.grade > PlayerModel.Instance.GetPlayer ().grade + (int)AppUtils.getBaseFactor(1246,5)) {
            TipManager.AddRedTip ("妖灵超过角色5级，无法继续获得经验");
            return;
        }
        if (_petDto.grade == PlayerModel.Instance.GetPlayer ().grade + (int)AppUtils.getBaseFactor(1246,5)) {
            // At exactly the limit grade, the pet is also blocked when 10 or less experience
            // remains to its next level. For example, needing 1000 with 995 held leaves 5, which
            // is refused.
            if (_petDto.petGrade.needExp [_petDto.pet.population - 1] - _petDto.exp <= 10) {
                TipManager.AddRedTip ("妖灵超过角色5级，无法继续获得经验");
                return;
            }
        }
        
        ProxyPetAddExpModule.Open (null);
    }

	///进交付界面
    public void OnAddExp() {
        // The main module is closed before the target screen opens, which is keyed by the pet's
        // id.
        ProxyMainModule.Close ();
        ProxyTestModule.OpenPetUpdate (_petDto.id);
    }

	///进情谊界面
    public void OnAddIntimate() {
        ProxyMainModule.Close ();
        ProxyTestModule.OpenPetIntimate (_petDto.id);
    }
	
	/// <summary>
	/// Builds the aptitude chart as five triangles that fan out from the origin. The spokes sit at
	/// 0.1, 0.25, 0.45, 0.65 and 0.85 of a full turn (36°, 90°, 162°, 234° and 306°) for
	/// intelligence, agility, power, endurance and spirit. Each spoke's length is the matching
	/// qualification radius.
	/// </summary>
	private void DrawPentagon () {//绘制五边形资质
        MeshFilter cf = pentagonDraw.GetComponent<MeshFilter> ();
        // Reading MeshFilter.mesh gives this object its own mesh instance, so the edits do not
        // alter a shared mesh asset.
        Mesh cm = cf.mesh ;
        // Each triangle has its own three vertices: the centre and two neighbouring spoke tips.
        // Tips are repeated rather than shared, which gives 15 vertices. The last triangle closes
        // the shape by going from spirit back to intelligence.
        cm.vertices = new Vector3[] {
            new Vector3 (0, 0, 0),
            new Vector3 (Mathf.Cos ((0.1f *2) *Mathf.PI ) * _IntelligenceQualification, Mathf.Sin ((0.1f *2) *Mathf.PI) * _IntelligenceQualification, 0),
            new Vector3 (Mathf.Cos ((0.25f *2) *Mathf.PI) * _AgilityQualification, Mathf.Sin ((0.25f *2) *Mathf.PI) * _AgilityQualification, 0),

            new Vector3 (0, 0, 0),
            new Vector3 (Mathf.Cos ((0.25f *2) *Mathf.PI) * _AgilityQualification, Mathf.Sin ((0.25f *2) *Mathf.PI) * _AgilityQualification, 0),
            new Vector3 (Mathf.Cos ((0.45f *2) *Mathf.PI) * _PowerQualification, Mathf.Sin ((0.45f *2) *Mathf.PI) * _PowerQualification, 0),

            new Vector3 (0, 0, 0),
            new Vector3 (Mathf.Cos ((0.45f *2) *Mathf.PI) * _PowerQualification, Mathf.Sin ((0.45f *2) *Mathf.PI) * _PowerQualification, 0),
            new Vector3 (Mathf.Cos ((0.65f*2) *Mathf.PI) * _EnduranceQualification, Mathf.Sin ((0.65f*2) *Mathf.PI) * _EnduranceQualification, 0),

            new Vector3 (0, 0, 0),
            new Vector3 (Mathf.Cos ((0.65f*2) *Mathf.PI) * _EnduranceQualification, Mathf.Sin ((0.65f*2) *Mathf.PI) * _EnduranceQualification, 0),
            new Vector3 (Mathf.Cos ((0.85f*2) *Mathf.PI) * _SpiritQualification, Mathf.Sin ((0.85f*2) *Mathf.PI) * _SpiritQualification, 0),

            new Vector3 (0, 0, 0),
            new Vector3 (Mathf.Cos ((0.85f*2) *Mathf.PI) * _SpiritQualification, Mathf.Sin ((0.85f*2) *Mathf.PI) * _SpiritQualification, 0),
            new Vector3 (Mathf.Cos ((0.1f *2) *Mathf.PI ) * _IntelligenceQualification, Mathf.Sin ((0.1f *2) *Mathf.PI) * _IntelligenceQualification, 0),

        };
        // Per-triangle UVs map the centre to the texture middle and the two tips to the left edge,
        // bottom then top. The array must stay the same length as the vertex array.
        cm.uv = new Vector2[] {
            new Vector2 (0.5f, 0.5f),
            new Vector2 (0,0),
            new Vector2 (0,1),
            
            new Vector2 (0.5f, 0.5f),
            new Vector2 (0,0),
            new Vector2 (0,1),

            new Vector2 (0.5f, 0.5f),
            new Vector2 (0,0),
            new Vector2 (0,1),

            new Vector2 (0.5f, 0.5f),
            new Vector2 (0,0),
            new Vector2 (0,1),

            new Vector2 (0.5f, 0.5f),
            new Vector2 (0,0),
            new Vector2 (0,1)
        };
        cm.RecalculateNormals ();
        // Indices run 0 to 14 in order because each triangle already owns its three vertices. This
        // array must change together with the vertex list.
        cm.triangles = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14 };

    }
    
    public void OnResetPetProperty() {
        // The reset window opens only when FunctionPermissionConst reports the feature as
        // available. Otherwise the tap does nothing.
        if(FunctionPermissionConst.resetPetProperty ()){
            ProxyPetPropertyResetModule.Open();
        }
    }
    private void OnShowHelp() {//显示规则说明
        AppUtils.ShowHelpWindow (11);
    }

    /// <summary>
    /// Clears the model's current-pet callback before base teardown, so later pet changes do not
    /// call SetPet on a destroyed view.
    /// </summary>
    public override void Destroy() {
        PetCageModel.Instance.OnCurrPetUpDate = null;
        base.Destroy();
    }
}
