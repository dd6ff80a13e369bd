/*
 * Builds an equipment item's tooltip as colored rich text by appending lines to the label held by
 * the base class. initUI sets the section order: name, artifact nimbus, level, base stats, extra
 * stats and artifact data. Gem sockets, suit bonuses, description and price are added only when
 * needToShowRaritys is true. Most sections read the item template through itemDto.item cast to
 * Equipment and the per-instance state through itemDto.extra cast to EquipmentDto. They branch on
 * whether that instance data, a pet and a uniqueId are present, and pull records from DataCache
 * and the player's grade from PlayerModel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using cn.gecko.player.msg;
using cn.gecko.player.data;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

/// <summary>
/// 装备类
/// </summary>

class EquipmentTipGroup : ItemBaseTipGroup
{
    Pet mpet;
    /// <summary>
    /// 添加装备的物品tip;
    /// </summary>
    public EquipmentTipGroup() { }
    /// <summary>
    /// 为子类重载方法提供补充;仲裁属性的更改;
    /// </summary>
    /// <param name="itemDto"></param>
    /// <param name="needToShowRaritys"></param>
    protected override void initUI(PackItemDto itemDto, PetDto pet, bool needToShowRaritys = true)
    {
        // Every add call appends to _label.text, so the order of calls here is the order of lines
        // in the tooltip. addSpaceHeight puts a blank line between groups. The flag passed to
        // addEquipmentTip also hides the socket and suit sections when it is false.
        addName(itemDto);
        addSpaceHeight();
        addNimbus(itemDto);
        addlevel(itemDto);
        addSpaceHeight();
        addEquipmentTip(itemDto, pet, needToShowRaritys);
        
        // When the flag is false, the description and price are left out, which gives the short
        // form of the tooltip.
        if (needToShowRaritys == true)
        {
            addSpaceHeight();
            addDesc(itemDto);
            addSpaceHeight();
            addPrice(itemDto);
        }
    }
    /// <summary>
    /// 增加装备实例名称
    /// </summary>
    override protected void addName(PackItemDto itemDto)
    {
        // Writes one line: the colored item name, an optional green " +N", then the slot name in
        // gold. The suffix appears only when the instance data has a starId above zero. For
        // example, starId 3 gives "Name +3   Slot". With no extra data, no extra DTO or starId 0,
        // the same line is written without the suffix. This overrides the base version, which
        // writes only the name.
        EquipmentExtraDto equipmentExa;

        if (itemDto.extra != null)
        {
            equipmentExa = (itemDto.extra as EquipmentDto).equipmentExtraDto;
            if (equipmentExa != null && equipmentExa.starId > 0)
                _label.text += AppUtils.createColorText(itemDto.item.name, PackItemUtils.getNameColorStr(itemDto.item))
                           + AppUtils.createColorText(" +" + equipmentExa.starId, "2aff00")
                           + "   " + AppUtils.createColorText(PackItemUtils.getEquipmentPosName(itemDto.item as Equipment), "FED36A")
                           + "\n";
            else
                _label.text += AppUtils.createColorText(itemDto.item.name, PackItemUtils.getNameColorStr(itemDto.item))
                           + "   " + AppUtils.createColorText(PackItemUtils.getEquipmentPosName(itemDto.item as Equipment), "FED36A")
                           + "\n";
        }
        else
            _label.text += AppUtils.createColorText(itemDto.item.name, PackItemUtils.getNameColorStr(itemDto.item))
                           + "   " + AppUtils.createColorText(PackItemUtils.getEquipmentPosName(itemDto.item as Equipment), "FED36A")
                           + "\n";
    }
    /// <summary>
    /// 添加装备的提示;
    /// </summary>
    /// <param name="itemDto"></param>
    private void addNimbus(PackItemDto itemDto)
    {
        // Shows only for rankType 1 items, as current over maximum nimbus. An instance with extra
        // data shows its own nimbus, so 40 with a maximum of 100 reads "40/100". A bare template
        // reads "0/100". If extra is set but its extra DTO is null, no line is written.
        if((itemDto.item as Equipment).rankType == 1)
        {
            if (itemDto.extra != null)
            {
                EquipmentExtraDto equipmentExa = (itemDto.extra as EquipmentDto).equipmentExtraDto;
                if (equipmentExa != null)
                {
                    addRichText(I18nMessagesManager.gettext("神器灵气: "), "d18c48", equipmentExa.nimbus + "/" + (itemDto.item as Equipment).maxNimbus, "d18c48");
                }
            }
            else
            {
                addRichText(I18nMessagesManager.gettext("神器灵气: "), "d18c48", "0/" + (itemDto.item as Equipment).maxNimbus, "d18c48");
            }
        }
    }
    /// <summary>
    /// 增加物品等级限制
    /// </summary>
    override protected void addlevel(PackItemDto itemDto)
    {
        // Unlike the base version, this shows only the lower limit and has no item-type check. A
        // limit of 1 or less writes nothing. The number turns red when the player's grade is below
        // it; for example, a limit of 30 at grade 25 is red.
        if (itemDto.item.levelLowerLimit <= 1)
            return;
        if (itemDto.item.levelLowerLimit <= PlayerModel.Instance.GetPlayer().grade)
            addRichText(I18nMessagesManager.gettext("使用等级: "), "d18c48", itemDto.item.levelLowerLimit.ToString(), "d18c48");
        else
            addRichText(I18nMessagesManager.gettext("使用等级: "), "FF0000", itemDto.item.levelLowerLimit.ToString(), "FF0000");
    }
    /// <summary>
    /// 增加装备部位信息
    /// </summary>
    protected void addEquipType(PackItemDto itemDto)
    {
        // Writes a slot line with a white title and the slot name in gold.
        addRichText(I18nMessagesManager.gettext("部位: "), "FFFFFF",
            PackItemUtils.getEquipmentPosName(itemDto.item as Equipment), "FED36A");
    }
    /// <summary>
    /// 增加装备形状
    /// </summary>
    protected void addShapetype(PackItemDto itemDto)
    {

        // Writes one line holding four shape tags. Each tag is colored by getShapeColor according
        // to whether the equipment's shapeType list contains 1, 2, 3 or 4.
        Equipment equip = itemDto.item as Equipment;
        _label.text += AppUtils.toText("{}{}{}{}\n",
            AppUtils.createColorText(I18nMessagesManager.gettext("[人型]   "), getShapeColor(equip.shapeType,1)),
            AppUtils.createColorText(I18nMessagesManager.gettext("[兽类]   "), getShapeColor(equip.shapeType,2)),
            AppUtils.createColorText(I18nMessagesManager.gettext("[飞禽]   "), getShapeColor(equip.shapeType,3)),
            AppUtils.createColorText(I18nMessagesManager.gettext("[异类]"), getShapeColor(equip.shapeType,4))); 
    }
    /// <summary>
    /// Returns the first constant when shapeType is in the list and the second when it is not. The
    /// list must not be null.
    /// </summary>
    private int getShapeColor(List<int> shapeTypes, int shapeType)
    {
        if (shapeTypes.IndexOf((int)shapeType) != -1)
            return 16777215;
        return 4343371;
    }
    /// <summary>
    /// 增加装备属性信息
    /// </summary>
    private void addEquipmentTip(PackItemDto itemDto, PetDto pet, bool needToShowRaritys = false)
    {
        // Base stats, extra stats and the artifact section are always written. Sockets and the
        // suit are added only with the flag set.
        addRefineMainAttindex(itemDto, pet);
        addRaritys(itemDto, pet);
        addArtifact(itemDto, pet);
        if (needToShowRaritys)
        {
            addHots(itemDto);
            addSuit(itemDto,pet);
        }
    }
    /// <summary>
    /// 精炼属性相加
    /// </summary>
    private void addRefineMainAttindex(PackItemDto itemDto, PetDto pet)
    {
        // The header is written before the null checks, so it appears even when the equipment has
        // no main property lists.
        _label.text += AppUtils.createColorText(I18nMessagesManager.gettext("基础属性"), "549686") + 
            I18nMessagesManager.gettext("  随人物等级增加") + "\n";

        Debug.Log(I18nMessagesManager.gettext("基础属性·····"));
        Equipment equipment = itemDto.item as Equipment;
        if (equipment.mainPropertyId == null)
            return;
        if (equipment.mainPropertyEffect == null)
            return;
        // length is the smaller of the two list counts, so indexing both stays in range. factor1,
        // factor2 and factor3 are read at the same index and must be at least that long.
        int length = equipment.mainPropertyId.Count > equipment.mainPropertyEffect.Count ? equipment.mainPropertyEffect.Count : equipment.mainPropertyId.Count;
        // This branch serves an owned instance (extra data plus a pet) or any item with a
        // uniqueId, and scales star values by the player's grade. The else branch handles
        // templates and never uses the grade.
        if ((itemDto.extra != null && pet!=null) || !string.IsNullOrEmpty(itemDto.uniqueId))
        {
            for (int i = 0; i < length; i++)
            {
                XYProperty xyPro = DataCache.getDtoByCls<XYProperty>(equipment.mainPropertyId[i]);
                if (xyPro == null)
                    continue;
                // extra can be null here when only uniqueId was set; the unstarred value from the
                // next line is then shown.
                EquipmentExtraDto equipmentExa = itemDto.extra != null ? (itemDto.extra as EquipmentDto).equipmentExtraDto : null;
                // The unstarred value is rounded to the nearest integer. For example, effect 10,
                // factor3 1.5 and factor2 2 give 17.
                int val =Convert.ToInt32(equipment.mainPropertyEffect[i]*equipment.factor3[i] + equipment.factor2[i]);
                if (equipmentExa != null && equipmentExa.star != null)
                {
                    EquipmentStar star = equipmentExa.star;
                    // An ignoreStarId entry of 1 makes this property use star record 0 from
                    // DataCache instead of the instance's star. If that record is missing, it
                    // falls back to the instance star and logs an error.
                    if (i < equipment.ignoreStarId.Count && equipment.ignoreStarId[i] == 1)
                    {
                        star = DataCache.getDtoByCls<EquipmentStar>(0);
                        if (star == null)
                        {
                            star = equipmentExa.star;
                            Debug.LogError("EquipmentStar id = 0 is null"); 
                        }
                    }
                    // The value is effect × star.factor / 10000 × factor1^(grade−1) × factor3 +
                    // star.fixValue + factor2, rounded up. For example, effect 100, star.factor
                    // 10000, factor1 1, factor3 1, fixValue 5 and factor2 0 give 105 at any grade.
                    double jishu = equipment.mainPropertyEffect[i] * star.factor / 10000 * Math.Pow(equipment.factor1[i], PlayerModel.Instance.GetPlayer().grade - 1) * equipment.factor3[i] + star.fixValue + equipment.factor2[i];
                     val = (int)Math.Ceiling(jishu);
                }
                if (xyPro.percent)
                {
                    // Percent properties are divided by 100 in integer arithmetic, so the fraction
                    // is dropped: 1550 shows as "15%".
                    val /= 100;
                    addRichText(xyPro.name + ": ", "FFFFFF", val + "%", "2aff00");
                }
                else
                {
                    addRichText(xyPro.name + ": ", "FFFFFF", val.ToString(), "2aff00");
                }
            }
        }
        else
        {


            // Template view: values are never scaled by grade. val1 is rounded up for flat
            // properties, and val11 is rounded to nearest for percent properties.
            for (int i = 0; i < length; i++)
            {
                XYProperty xyPro = DataCache.getDtoByCls<XYProperty>(equipment.mainPropertyId[i]);
                if (xyPro == null)
                    continue;
                int val1 = (int)Math.Ceiling(equipment.mainPropertyEffect[i] * equipment.factor3[i] + equipment.factor2[i]);
                int val11 = Convert.ToInt32(equipment.mainPropertyEffect[i] * equipment.factor3[i] + equipment.factor2[i]);
                // When star data is present, it is applied as in the owned branch but without the
                // factor1 grade power.
                if (itemDto != null && itemDto.extra != null)
                {
                    EquipmentExtraDto equipmentExa = (itemDto.extra as EquipmentDto).equipmentExtraDto;
                    if (equipmentExa.star != null)
                    {
                        EquipmentStar star = equipmentExa.star;

                        if (i < equipment.ignoreStarId.Count && equipment.ignoreStarId[i] == 1)
                        {
                            star = DataCache.getDtoByCls<EquipmentStar>(0);
                            if (star == null)
                            {
                                star = equipmentExa.star;
                                Debug.LogError("EquipmentStar id = 0 is null"); 
                            }
                           
                        }
                        
                        // For example, effect 100, star.factor 5000, factor3 1, fixValue 3 and
                        // factor2 0 give 53.
                        double jishu = equipment.mainPropertyEffect[i] * star.factor / 10000 * equipment.factor3[i] + star.fixValue + equipment.factor2[i];
                         val1 = (int)Math.Ceiling(jishu);
                    }
                }
                if (xyPro.percent)
                {//小数部分胡掉;
                    // Only val1 receives the star adjustment, so percent properties here show the
                    // unstarred val11 divided by 100, for example 1550 as "15%".
                    int val2 = val11 / 100;
                    addRichText(xyPro.name + ": ", "FFFFFF", val2 + "%", "2aff00");
                }
                else
                {
                    addRichText(xyPro.name + ": ", "FFFFFF", val1.ToString(), "2aff00");
                }
                Debug.Log(I18nMessagesManager.gettext("基础属性二") + xyPro.name );
            }
        }
    }
    /// <summary>
    /// 增加装备附加属性出
    /// </summary>
    private void addRaritys(PackItemDto itemDto, PetDto pet)
    {
        // The section appears only when extraCount is above zero. Identified properties are listed
        // first. The final loop then continues from the same counter i and fills the remaining
        // slots with "unidentified" lines. For example, extraCount 4 with 2 identified gives 2
        // property lines and 2 placeholders, and no placeholders are added when the identified
        // count reaches extraCount.
        Equipment equip = itemDto.item as Equipment;
        if (equip.extraCount > 0)        
        {
            _label.text += AppUtils.createColorText(I18nMessagesManager.gettext("附加属性"), "549686") + 
                I18nMessagesManager.gettext("  随人物等级增加") + "\n";

            int i = 0;
            // For an owned item or one with a uniqueId, the value is shown at the player's current
            // grade. The grade-1 call is used only to obtain color1 for the title.
            if ((itemDto.extra != null && pet != null) || !string.IsNullOrEmpty(itemDto.uniqueId))
            {
                EquipmentExtraDto equipmentExa = itemDto.extra != null ? (itemDto.extra as EquipmentDto).equipmentExtraDto : null;
                int partType = equip.partType;
                int fixValue = equipmentExa != null && equipmentExa.star != null ? equipmentExa.star.fixValue : 0;
                int factor = equipmentExa != null && equipmentExa.star != null ? equipmentExa.star.factor : 0;
                string color1 = string.Empty;
                string color2 = string.Empty;
                string color3 = string.Empty;
                string color4 = string.Empty;
                if (equipmentExa != null && equipmentExa.extraPropertyList != null)
                {
                    for (; i < equipmentExa.extraPropertyList.Count; i++)
                    {
                        ExtraPropertyDto extraProperty = equipmentExa.extraPropertyList[i];
                        // getAdditionValueString fills the colors through its ref parameters, so
                        // color1 to color4 start empty and are set per property.
                        string minAdditionStr = AppUtils.getAdditionValueString(itemDto.item as Equipment, extraProperty, 1, ref color1, ref color3);
                        string maxAdditionStr = AppUtils.getAdditionValueString(itemDto.item as Equipment, extraProperty, PlayerModel.Instance.GetPlayer().grade, ref color2, ref color4);
                        addRichText(extraProperty.property.name + ": ", color1, maxAdditionStr, color2);
                    }
                }
            }
            else
                if (itemDto.extra != null)
                {
                    // For a template with extra data, the grade-1 value is shown, and both the
                    // title and the value use color1.
                    EquipmentExtraDto equipmentExa = (itemDto.extra as EquipmentDto).equipmentExtraDto;
                    int partType = equip.partType;
                    int fixValue = equipmentExa.star.fixValue;
                    int factor = equipmentExa.star.factor;
                    string color1 = string.Empty;
                    string color2 = string.Empty;
                    if (equipmentExa.extraPropertyList != null)
                    {
                        for (; i < equipmentExa.extraPropertyList.Count; i++)
                        {
                            ExtraPropertyDto extraProperty = equipmentExa.extraPropertyList[i];
                            string minAdditionStr = AppUtils.getAdditionValueString(itemDto.item as Equipment, extraProperty, 1, ref color1, ref color2);
                            addRichText(extraProperty.property.name + ": ", color1, minAdditionStr, color1);
                        }
                    }


                }
            // Writes the placeholder lines for slots not yet filled by either branch.
            for (; i < equip.extraCount; i++)
            {
                addLabel(I18nMessagesManager.gettext("未鉴定"), "636363");
            }

        }
    }
    /// <summary>
    /// 增加装备孔数信息
    /// </summary>
    private void addHots(PackItemDto itemDto)
    {
        // Nothing is written without extra data, or when the socket count is zero.
        Equipment equip = itemDto.item as Equipment;
        if (itemDto.extra == null)
            return;
        EquipmentExtraDto equipmentExa = (itemDto.extra as EquipmentDto).equipmentExtraDto;

        if (equipmentExa != null && equipmentExa.holeCount > 0)
        {
            addLabel(I18nMessagesManager.gettext("镶嵌属性"), "549686");
            // Embedded gems are listed first. The second loop continues from i and marks each
            // remaining socket up to holeCount as empty.
            int i = 0;
            if (equipmentExa.embedGemList != null)
            {
                for (; i < equipmentExa.embedGemList.Count; i++)
                {
                    EmbedGemProertyDto embedGemProertyDto = equipmentExa.embedGemList[i];
                    if (embedGemProertyDto.extraProperty.property.percent)
                    {
                        // The float division keeps the decimals, so an effect of 250 shows "2.5%".
                        float x= embedGemProertyDto.extraProperty.effect/100f;
                        addRichText(embedGemProertyDto.extraProperty.property.name + ": ", "FFFFFF", x + "%", "2aff00");
                    }
                    else
                    {
                        addRichText(embedGemProertyDto.extraProperty.property.name + ": ", "FFFFFF", embedGemProertyDto.extraProperty.effect.ToString(), "2aff00");
                    }
                }
            }
            for (; i < equipmentExa.holeCount; i++)
            {
                addLabel(I18nMessagesManager.gettext("未镶嵌"), "636363");
            }
        }
    }
    /// <summary>
    /// 增加装备套装信息
    /// </summary>
    private void addSuit(PackItemDto itemDto,PetDto pet)
    {
        // Shows the suit name, then one line per bonus tier. needCount, propertyId and
        // propertyEffect are parallel lists walked by needCount's length. Without a pet, count
        // stays 0, so every tier is drawn grey.
        Equipment equip = itemDto.item as Equipment;
        if (equip.suit != null)
        {
            addRichText(I18nMessagesManager.gettext("套装属性"), "FFFFFF", "(" + equip.suit.name + ")", "FED36A");
            int count = 0;
            if (pet!=null)
            {
                count = getSuitCountByActor(pet, equip.suitId);
            }           
            for (int i = 0; i < equip.suit.needCount.Count; i++)
            {
                int needCount = equip.suit.needCount[i];
                // A tier counts as reached when the worn piece count is at least its needCount.
                // Reached tiers are gold and the rest are grey.
                bool isReach = (count >= needCount);
                string color = isReach ? "FED36A" : "636363";
                int proptId = equip.suit.propertyId[i];
                XYProperty prop = DataCache.getDtoByCls<XYProperty>(proptId);
                if (prop == null)
                    continue;
                // The shown value is the tier effect divided by its piece count; for example, 30
                // at 3 pieces shows 10. A needCount of 0 makes the float division yield infinity
                // rather than throw.
                float j = (float)equip.suit.propertyEffect[i] / (float)needCount;
                string str = needCount + I18nMessagesManager.gettext("件: ") + prop.name
                    + AppUtils.getShowValue(j);
                addLabel("  " + str, color);
            }
        }

    }

    /// <summary>
    /// 装备所任宠物的套装件数;
    /// </summary>
    /// <param name="pet"></param>
    /// <param name="suitid"></param>
    /// <returns></returns>
    public int getSuitCountByActor(PetDto pet, int suitid)
    {
        // Counts the pet's equipment entries whose template has this suitId, skipping null entries
        // and null templates. A null list gives 0. pet itself must not be null.
        int count = 0;
        if (pet.equipmentDtos != null)
        {
            foreach (EquipmentDto dto in pet.equipmentDtos)
            {
                if (dto != null && dto.equipment != null 
                    && dto.equipment.suitId == suitid)
                    count++;
            }
        }
        return count;
    }
    /// <summary>
    /// 增加装备附加属性
    /// </summary>
    private void addArtifact(PackItemDto itemDto, PetDto pet)
    {
        // Only rankType 1 items show artifact data. Because && binds before ||, the first test is
        // (extra set and no pet) or a uniqueId, which routes to the pack view. The pet view is
        // reached only with extra data, a pet and no uniqueId. With neither extra data nor a
        // uniqueId, nothing is written.
        Equipment equip = itemDto.item as Equipment;
        if (equip.rankType == 1)
        {
            if (itemDto.extra != null && pet == null || !string.IsNullOrEmpty(itemDto.uniqueId))//采集包内的装备
            {
                addArtifactPack(itemDto, pet);
            }
            else
            if (itemDto.extra != null && pet != null||!string.IsNullOrEmpty(itemDto.uniqueId))//采集宠物所带的神器
            {
                addArtifactPet(itemDto, pet);
            }
        }
    }
    /// <summary>
    /// 采集废案内的神器;
    /// </summary>
    private void addArtifactPack(PackItemDto itemDto, PetDto pet)
    {
        // The template is looked up again from DataCache by id. collectionRace and collectionPet
        // are comma-separated id lists that are turned into names. In this view, the condition
        // text is red and stat bonuses are grey when a pet list exists.
        Equipment equip = itemDto.item as Equipment;
        GeneralItem dtoItem = DataCache.getDtoByCls<GeneralItem>(equip.id);
        Equipment dtoEquip = dtoItem as Equipment;
        if (!string.IsNullOrEmpty(dtoEquip.collectionRace))
        {
            string strType = string.Empty;
            // For example, "1,2" becomes the names of Race 1 and Race 2, each followed by a space,
            // with the validity suffix after them. Every id must parse as an int and resolve to a
            // record.
            string[] str = dtoEquip.collectionRace.Split(',');
            foreach (string type in str)
            {
                strType += DataCache.getDtoByCls<Race>(int.Parse(type)).name + " ";
            }
            strType += "有效";
            if (!string.IsNullOrEmpty(dtoEquip.collectionPet))
            {
                string strTypePet = string.Empty;
                string[] strPet = dtoEquip.collectionPet.Split(',');
                foreach (string type in strPet)
                {
                    strTypePet += DataCache.getDtoByCls<Pet>(int.Parse(type)).name + " ";
                }
              string  strTypePet1 = string.Format(I18nMessagesManager.gettext("({0})"),strTypePet);
                strTypePet1 += "有效";

                addRichText(I18nMessagesManager.gettext("神器属性 "), "fafad2", string.Format(I18nMessagesManager.gettext("{0} {1}"), //神器属性 
                     strType, strTypePet1), "FF0000");
                grayColor(itemDto);
            }
            else
                if (string.IsNullOrEmpty(dtoEquip.collectionPet))
                {

                    addRichText(I18nMessagesManager.gettext("神器属性 "), "fafad2", string.Format(I18nMessagesManager.gettext("{0}"), strType), "FF0000");
                }
        }
        else
            if (string.IsNullOrEmpty(dtoEquip.collectionRace) && !string.IsNullOrEmpty(dtoEquip.collectionPet))
            {
                string strType1 = string.Empty;
                string[] str1 = dtoEquip.collectionPet.Split(',');

                foreach (string type in str1)
                {
                    strType1 += DataCache.getDtoByCls<Pet>(int.Parse(type)).name + " ";
                }
              string  strType2 = string.Format(I18nMessagesManager.gettext("({0})"), strType1);
               
                strType2 += "有效";

                addRichText(I18nMessagesManager.gettext("神器属性 "), "fafad2", I18nMessagesManager.gettext(strType2), "FF0000");
                grayColor(itemDto);
            }
        // This runs after both branches, so the pack view lists the tricks greyed out in every
        // case.
        addTrickGray(itemDto);
    }
    /// <summary>
    /// 采集宠物所着装神器;
    /// </summary>
    private void addArtifactPet(PackItemDto itemDto, PetDto pet)
    {
        // This has the same structure as the pack view but tests the wearing pet. A pet list is
        // matched against pet.name, and a race-only list against pet.race.name. Each match is a
        // substring test on the joined names. A match draws green text and gold stats, and a miss
        // draws red text and grey stats.
        Equipment equip = itemDto.item as Equipment;
        GeneralItem dtoItem = DataCache.getDtoByCls<GeneralItem>(equip.id);
        Equipment dtoEquip = dtoItem as Equipment;
        if (!string.IsNullOrEmpty(dtoEquip.collectionRace))
        {
            string strType = string.Empty;
            string[] str = dtoEquip.collectionRace.Split(',');
            foreach (string type in str)
            {
                strType += DataCache.getDtoByCls<Race>(int.Parse(type)).name + " ";
            }
            strType += "有效";
            if (!string.IsNullOrEmpty(dtoEquip.collectionPet))
            {
                string strTypePet = string.Empty;
                string[] strPet = dtoEquip.collectionPet.Split(',');
                foreach (string type in strPet)
                {
                    strTypePet += DataCache.getDtoByCls<Pet>(int.Parse(type)).name + " ";
                }
               string  strType1 = string.Format(I18nMessagesManager.gettext("({0})"), strTypePet);
                strType1 += "有效";
                if (strTypePet.Contains(pet.name))
                {
                    addRichText(I18nMessagesManager.gettext("神器属性 "), "fafad2", string.Format(I18nMessagesManager.gettext("{0} {1}"), //神器属性
                         strType, strType1), "00FF00");
                    goldColor(itemDto);
                }
                else
                {
                    addRichText(I18nMessagesManager.gettext("神器属性 "), "fafad2", string.Format(I18nMessagesManager.gettext("{0} {1}"), 
                         strType, strType1), "FF0000");
                    grayColor(itemDto);
                }
            }
            else
                if (string.IsNullOrEmpty(dtoEquip.collectionPet))
                {
                    // The race-only case writes only the condition line, with no stat or trick
                    // lines.
                    if (strType.Contains(pet.race.name))
                    {
                        addRichText(I18nMessagesManager.gettext("神器属性 "), "fafad2", string.Format(I18nMessagesManager.gettext("{0}"), strType), "00FF00");
                    }
                    else
                        addRichText(I18nMessagesManager.gettext("神器属性 "), "fafad2", string.Format(I18nMessagesManager.gettext("{0}"),strType), "FF0000");
                }
        }
        else
            if (string.IsNullOrEmpty(dtoEquip.collectionRace) && !string.IsNullOrEmpty(dtoEquip.collectionPet))
            {
                string strType1 = string.Empty;
                string[] str1 = dtoEquip.collectionPet.Split(',');
                foreach (string type in str1)
                {
                    strType1 += DataCache.getDtoByCls<Pet>(int.Parse(type)).name + " ";
                }
               string strType2 = string.Format(I18nMessagesManager.gettext("({0})"), strType1);
              
                strType2 += "有效";
                // Only the branch with a pet list and no race list adds trick lines: green on a
                // match, grey otherwise.
                if (strType1.Contains(pet.name))
                {
                    addRichText(I18nMessagesManager.gettext("神器属性 "), "fafad2", I18nMessagesManager.gettext(strType2), "00FF00");
                    goldColor(itemDto);
                    addTrick(itemDto);
                }
                else
                {
                    addRichText(I18nMessagesManager.gettext("神器属性 "), "fafad2", I18nMessagesManager.gettext(strType2), "FF0000");
                    grayColor(itemDto);
                    addTrickGray(itemDto);
                }
            }
    }

    /// <summary>
    /// 采集对使用者的属性条件;
    /// </summary>
    private void goldColor(PackItemDto itemDto)
    {
        // Lists each non-zero stat bonus in green. Stats equal to zero are skipped.
        Equipment equip = itemDto.item as Equipment;
        if (equip.power != 0)
            addRichText(I18nMessagesManager.gettext("力量"), "fafad2", "+" + equip.power, "00FF00");
        if (equip.agility != 0)
            addRichText(I18nMessagesManager.gettext("敏捷"), "fafad2", "+" + equip.agility, "00FF00");
        if (equip.intelligence != 0)
            addRichText(I18nMessagesManager.gettext("智力"), "fafad2", "+" + equip.intelligence, "00FF00");
        if (equip.endurance != 0)
            addRichText(I18nMessagesManager.gettext("耐力"), "fafad2", "+" + equip.endurance, "00FF00");
        if (equip.spirit != 0)
            addRichText(I18nMessagesManager.gettext("精神"), "fafad2", "+" + equip.spirit, "00FF00");
    }
    /// <summary>
    /// 采集对使用者的属性条件;
    /// </summary>
    private void grayColor(PackItemDto itemDto)
    {
        // Lists each non-zero stat bonus in grey, mirroring goldColor.
        Equipment equip = itemDto.item as Equipment;
        if (equip.power != 0)
            addRichText(I18nMessagesManager.gettext("力量"), "fafad2", "+" + equip.power, "636363");
        if (equip.agility != 0)
            addRichText(I18nMessagesManager.gettext("敏捷"), "fafad2", "+" + equip.agility, "636363");
        if (equip.intelligence != 0)
            addRichText(I18nMessagesManager.gettext("智力"), "fafad2", "+" + equip.intelligence, "636363");
        if (equip.endurance != 0)
            addRichText(I18nMessagesManager.gettext("耐力"), "fafad2", "+" + equip.endurance, "636363");
        if (equip.spirit != 0)
            addRichText(I18nMessagesManager.gettext("精神"), "fafad2", "+" + equip.spirit, "636363");
    }
    /// <summary>
    /// 采集特技;
    /// </summary>
    private void addTrick(PackItemDto itemDto)
    {
        Equipment equip = itemDto.item as Equipment;
        // length is the smaller of the two list counts, which keeps skillCollection and
        // increaseGrade aligned by index.
        int length = equip.skillCollection.Count > equip.increaseGrade.Count ? equip.increaseGrade.Count : equip.skillCollection.Count;
        if (length > 0)
        {
            for (int i = 0; i < length; i++)
            {
                 // Each entry is parsed as a float, then truncated to an int id, so "12.0" gives
                 // 12. Entries with no Trick record are skipped.
                 Trick trick = DataCache.getDtoByCls<Trick>((int)(float.Parse(equip.skillCollection[i])));
                if (trick != null)
                {
                   
                    addRichText(string.Format(I18nMessagesManager.gettext("特技效果\n{0}"),trick.name), "fafad2", I18nMessagesManager.gettext(" +" + equip.increaseGrade[i]), "00FF00");  
                }
            }
        }
        else
            if (length == 0)
            {
                // With no paired entries, a single grey "none" line is written.
                addRichText(I18nMessagesManager.gettext("特技效果"), "fafad2",
                     I18nMessagesManager.gettext(" 无"), "636363");//变灰背景无;
            }
    }
    /// <summary>
    /// 采集特技;
    /// </summary>
    private void addTrickGray(PackItemDto itemDto)
    {
        Equipment equip = itemDto.item as Equipment;
        // Same lookup as addTrick, but every value is drawn grey.
        int length = equip.skillCollection.Count > equip.increaseGrade.Count ? equip.increaseGrade.Count : equip.skillCollection.Count;
        if (length > 0)
        {
            for (int i = 0; i < length; i++)
            {
                Trick trick = DataCache.getDtoByCls<Trick>((int)(float.Parse(equip.skillCollection[i])));

                if (trick != null)
                {
                    
                    addRichText(string.Format(I18nMessagesManager.gettext("特技效果\n{0}"),trick.name), "fafad2",
                    
                        I18nMessagesManager.gettext(" +" + equip.increaseGrade[i]), "636363");//灰色数值不变;
                }
            }
        }
        else
            if (length == 0)
            {
                addRichText(I18nMessagesManager.gettext("特技效果"), "fafad2",
                     I18nMessagesManager.gettext(" 无"), "636363");//变灰背景无;
            }
    }

}
