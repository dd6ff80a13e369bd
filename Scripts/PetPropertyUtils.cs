/*
 * Computes a pet's battle properties and combat power on the client. Each public property method
 * sums the bonuses for one property id from the pet's equipment, the mount returned by
 * PetRidingModel and the player's unexpired dress items. It then passes the base value, the pet's
 * grade, that bonus sum and the related property values to one of three shared growth-and-scaling
 * formulas. Equipment, mount and dress bonuses grow with the player's grade, read from
 * PlayerModel, while the base value grows with the pet's own grade. CombatEffectiveness combines
 * finished HP, attack and defence values into one number, using two static config values.
 */
using UnityEngine;
using cn.gecko.player.data;
using cn.gecko.player;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.pet.dto;

public class PetPropertyUtils
{ 
	/// <summary>
	/// factor1 is the growth per pet grade used in the battle formulas: a base value is multiplied
	/// by 1.05^(grade-1).
	/// </summary>
	public const float factor1 = 1.05f;
	public const float factor2 = 1f;

    /// <summary>
    /// These are XYProperty row ids. The equipment, mount and dress arrays are searched for the
    /// same ids, and each bonus helper returns 0 when DataCache has no row for the id.
    /// </summary>
    public const int MAXHP_PropID = 6;
    public const int PHYATTACK_PropID = 12;
    public const int MAGICATTACK_PropID = 16;
    public const int TREATMENT_PropID = 38;
    public const int PHYDEFENSE_PropID = 14;
    public const int MAGICDEFENSE_PropID = 18;
    public const int SPEED_PropID = 45;
   
    /** 基础属性算法*/
    public static int basalProperty(int potential, int petGrade) {
        // For example, potential 100 at grade 1 gives 100, because the growth term is multiplied
        // by zero. At grade 11 it gives 80^4/5000000*10+100 = 919.2, rounded up to 920.
        float basal = Mathf.Pow(potential / 2f + 30f, 4) / 5000000f * (petGrade - 1) + potential;
        int value = Mathf.CeilToInt(basal);
        return value;
    }
    /** 生命属性计算方法*/
    public static int maxHP(PetDto petDto, int relatedPropValue) {
		// The three bonus sources are summed into extraValue before scaling. The bonus is
		// therefore multiplied by the related-property factor but not by the pet-grade growth,
		// which applies only to the base value.
		int equipmentValue = GetPetEquipmentProperty(petDto, MAXHP_PropID);
        int mountValue = GetPetMountProperty(MAXHP_PropID);
        int dressValue = GetDressProperty(MAXHP_PropID);
        // Only maxHP uses battleProperty1, so it rounds one step lower than the formula used for
        // attack, treatment, magic defence and speed.
        return battleProperty1(petDto.simpleBattlePropertiesDto.maxHp, petDto.grade, equipmentValue + mountValue + dressValue, relatedPropValue);
    }
	/** 物攻属性计算方法*/
    public static int phyAttack(PetDto petDto, int relatedPropValue) {
		int equipmentValue = GetPetEquipmentProperty(petDto, PHYATTACK_PropID);
        int mountValue = GetPetMountProperty(PHYATTACK_PropID);
        int dressValue = GetDressProperty(PHYATTACK_PropID);
        return battleProperty2(petDto.simpleBattlePropertiesDto.phyAttack, petDto.grade, equipmentValue + mountValue + dressValue, relatedPropValue);
    }
    /** 法功属性计算方法*/
    public static int magicAttack(PetDto petDto, int relatedPropValue) {
		int equipmentValue = GetPetEquipmentProperty(petDto, MAGICATTACK_PropID);
        int mountValue = GetPetMountProperty(MAGICATTACK_PropID);
        int dressValue = GetDressProperty(MAGICATTACK_PropID);
        return battleProperty2(petDto.simpleBattlePropertiesDto.magicAttack, petDto.grade, equipmentValue + mountValue + dressValue, relatedPropValue);
    }
    /** 治疗属性计算方法*/
    public static int treatment(PetDto petDto, int relatedPropValue) {
        int equipmentValue = GetPetEquipmentProperty(petDto, TREATMENT_PropID);
        int mountValue = GetPetMountProperty(TREATMENT_PropID);
        int dressValue = GetDressProperty(TREATMENT_PropID);
        return battleProperty2(petDto.simpleBattlePropertiesDto.treatment, petDto.grade, equipmentValue + mountValue + dressValue, relatedPropValue);
    }
    /** 物防属性计算方法*/
    public static int phyDefense(PetDto petDto, int rValue1, int rValue2, int rValue3) {
		// Physical defence is the only property that takes three related values, so callers must
		// supply all three.
		int equipmentValue = GetPetEquipmentProperty(petDto, PHYDEFENSE_PropID);
        int mountValue = GetPetMountProperty(PHYDEFENSE_PropID);
        int dressValue = GetDressProperty(PHYDEFENSE_PropID);
        return battleProperty3(petDto.simpleBattlePropertiesDto.phyDefense, petDto.grade, equipmentValue + mountValue + dressValue, rValue1, rValue2, rValue3);
    }
    /** 法防属性计算方法*/
	public static int magicDefense(PetDto petDto, int relatedPropValue) {
		int equipmentValue = GetPetEquipmentProperty(petDto, MAGICDEFENSE_PropID);
        int mountValue = GetPetMountProperty(MAGICDEFENSE_PropID);
        int dressValue = GetDressProperty(MAGICDEFENSE_PropID);
        return battleProperty2(petDto.simpleBattlePropertiesDto.magicDefense, petDto.grade, equipmentValue + mountValue + dressValue, relatedPropValue);
    }
    /** 速度属性计算方法*/
    public static int speed(PetDto petDto, int relatedPropValue) {
		int equipmentValue = GetPetEquipmentProperty(petDto, SPEED_PropID);
        int mountValue = GetPetMountProperty(SPEED_PropID);
        int dressValue = GetDressProperty(SPEED_PropID);
        return battleProperty2(petDto.simpleBattlePropertiesDto.actionSpeed, petDto.grade, equipmentValue + mountValue + dressValue, relatedPropValue);
    }

    /** 生命属性计算方法*/
    private static int battleProperty1(int baseValue, int petGrade, int extraValue, int relatedPropValue) {
        float battle = 0;
        // The related property adds up to 200%. For example, 1000 gives 1 + 1000/2000*2 = 2, so
        // the value doubles.
        battle = (baseValue * Mathf.Pow(factor1, petGrade - 1) + extraValue) * (1 + relatedPropValue / (relatedPropValue + 1000f) * 2);
        // Example: base 200 at pet grade 3 with extra 10 and related 1000 gives (200*1.1025+10)*2,
        // about 461, which rounds to 461.
        return Mathf.RoundToInt(battle);
    }
    /** 四项属性计算方法-最简的一个*/
    private static int battleProperty2(int baseValue, int petGrade, int extraValue, int relatedPropValue) {
        float battle = 0;
        // Adds 0.5 before rounding, so in practice this rounds one step higher than
        // battleProperty1.
        battle = (baseValue * Mathf.Pow(factor1, petGrade - 1) + extraValue) * (1 + relatedPropValue / (relatedPropValue + 1000f) * 2)+0.5f;
        // With the same inputs as battleProperty1's example this gives about 461.5, and RoundToInt
        // makes it 462.
        return Mathf.RoundToInt(battle);
    }

    private static int battleProperty3(int baseValue, int petGrade, int extraValue, int rValue1, int rValue2, int rValue3) {
        float battle = 0;
        // Weighted mix of three related values, 40/30/30, used in place of a single related value.
        float i = rValue1 * 0.4f + rValue2 * 0.3f + rValue3 * 0.3f;
        // Here i is a float, so the ratio uses float division; the other two formulas get float
        // division from the 1000f literal, since integer division of the int related value would
        // make the ratio 0. At i = 0 the multiplier is 1, and it approaches 3 but never reaches
        // it.
        battle = (baseValue * Mathf.Pow(factor1, petGrade - 1) + extraValue) * (1 + i / (i + 1000) * 2);
        return Mathf.RoundToInt(battle);
    }
	/**
		 * 从宝宝对象中获取指定属性的装备属性值
		 * 	
		 * @param petDto
		 * @param propID
		 * @return int
		 */
    private static int GetPetEquipmentProperty(PetDto petDto, int propID)
    {
        int valueTotal = 0;
        // Equipment grows with the player's grade, not with the pet's grade.
        int petGrade = PlayerModel.Instance.GetPlayer().grade;
        // The XYProperty row is only checked for existence; none of its fields are read.
        XYProperty property = DataCache.getDtoByCls<XYProperty>(propID);

        // A pet whose equipment list is null or empty contributes 0.
        if (property != null && petDto.equipmentDtos != null && petDto.equipmentDtos.Count > 0)
        {
            for (int i = 0; i < petDto.equipmentDtos.Count; i++)
            {
                // Every entry must hold non-null equipment and equipmentExtraDto, because both are
                // dereferenced without a check.
                Equipment equipData = petDto.equipmentDtos[i].equipment;
                EquipmentExtraDto equipmentExtraDto = petDto.equipmentDtos[i].equipmentExtraDto;

                // The equipment's arrays are read at the same index as mainPropertyId, so they
                // must stay aligned.
                int index = equipData.mainPropertyId.IndexOf(propID);

                // The main property counts only when star data is present. star.factor is scaled
                // by 1/10000 before use.
                if (index != -1 && equipmentExtraDto.star != null)
                {
                    // Example: effect 50, star factor 12000, player grade 1, factor3 1, fixValue 5
                    // and factor2 0 give 50*12000/10000*1*1+5+0 = 65.
                    float value = (equipData.mainPropertyEffect[index] * equipmentExtraDto.star.factor / 10000) 
                        * Mathf.Pow((float)equipData.factor1[index], (float)(petGrade - 1)) * (float)equipData.factor3[index]
                        + equipmentExtraDto.star.fixValue + equipData.factor2[index];
                  
                    // Each item's main value is rounded on its own before it is added, so
                    // fractions are dropped per item rather than on the total.
                    valueTotal += Mathf.RoundToInt(value);
                }

                if (equipmentExtraDto.extraPropertyList != null && equipmentExtraDto.extraPropertyList.Count > 0)
                {
                    foreach (ExtraPropertyDto extraProp in equipmentExtraDto.extraPropertyList)
                    {
                        if (extraProp.id == propID)
                        {
                         	// Extra properties are added whether or not star data is present.
                         	valueTotal += AppUtils.CalculateFormula0(extraProp.effect , petGrade , 1.05f, 1);
                        }
                    }
                }
                if (equipmentExtraDto.embedGemList != null && equipmentExtraDto.embedGemList.Count > 0)
                {
                    foreach (EmbedGemProertyDto embedGemProp in equipmentExtraDto.embedGemList)
                    {
                        if (embedGemProp.extraProperty.id == propID)
                        {
                            // Gem bonuses are flat: the stored effect is added with no grade
                            // growth. Every gem entry must carry a non-null extraProperty.
                            valueTotal += embedGemProp.extraProperty.effect;
                        }
                    }
                }
            }
        }

        return valueTotal;
    }

    /// <summary>
    /// Takes no pet argument, so every pet receives the same mount bonus.
    /// </summary>
    private static int GetPetMountProperty(int propID)
    {
        int valueTotal = 0;

        XYProperty property = DataCache.getDtoByCls<XYProperty>(propID);
      
        if (property != null)
        {
            com.obrevel.xy.modules.pet.data.PetMount petMountInfoDto = PetRidingModel.Instance.GetCurPetMountInfo();

            if (petMountInfoDto != null)
            {
                int index = petMountInfoDto.mainPropertyId.IndexOf(propID);

                if (index != -1)
                {
                    // Assigned rather than added, because only one mount contributes.
                    valueTotal = MountOrDressProperty(petMountInfoDto.mainPropertyValue[index], (float)petMountInfoDto.factor1[index], (float)petMountInfoDto.factor2[index]);
                }
            }
        }

        return valueTotal;
    }

    private static int GetDressProperty(int propID)
    {
        int valueTotal = 0;

        XYProperty property = DataCache.getDtoByCls<XYProperty>(propID);

        if (property != null)
        {
            // The dress belongs to the player, so the same dress bonus applies to every pet.
            PlayerDressDto playerDressDto = PlayerModel.Instance.GetPlayer().dress;

            if (playerDressDto != null)
            {
                foreach (DressDto dressDto in playerDressDto.dress)
                {
                    // Only dress items whose expiry is later than the current server time count.
                    long serverTime = SystemTimeManager.Instance.GetUTCTimeStamp();
                    // An item whose expiry equals the current time has a remainTime of 0 and no
                    // longer counts.
                    float remainTime = dressDto.expireAt - serverTime;

                    if (remainTime > 0)
                    {
                        Dress dress = dressDto.dressProp.dress;

                        if (dress != null)
                        {
                            int index = dress.mainPropertyId.IndexOf(propID);

                            if (index != -1)
                            {
                                // Each matching unexpired dress item adds its own bonus, so two
                                // items with the same property stack.
                                valueTotal += MountOrDressProperty(dress.mainPropertyValue[index], (float)dress.factor1[index], (float)dress.factor2[index]);
                            }
                        }
                    }
                }
            }
        }

        return valueTotal;
    }

    /// <summary>
    /// Grows baseValue by _factor1 per player grade above 1, then adds _factor2, e.g. 100, 1.1, 5
    /// at grade 3 gives 100*1.21+5 = 126.
    /// </summary>
    public static int MountOrDressProperty(int baseValue, float _factor1, float _factor2)
    {
        // Named petGrade but read from the player, so mount and dress growth follows the player's
        // grade.
        int petGrade = PlayerModel.Instance.GetPlayer().grade;

        int value = Mathf.RoundToInt(baseValue * Mathf.Pow(_factor1, petGrade - 1) + _factor2);

        return value;
    }
	
	//战斗力算法
	public static int CombatEffectiveness(int hpMax, int phyAttack, int magicAttack, int phyDefense, int magicDefense){
		// Zero HP or zero total attack gives a power of 0, because the numerator is a product of
		// their square roots.
		int fightPower = 0;

        // Power is sqrt(HP)*sqrt(total attack) / (config 1273 - sqrt(total defence)) * config
        // 1274. Higher defence shrinks the divisor, so power rises with defence.
        fightPower = Mathf.RoundToInt(Mathf.Pow(hpMax, 0.5f) * Mathf.Pow(phyAttack + magicAttack, 0.5f) /
                    (AppUtils.GetStaticConfigValue(1273 , 0) - Mathf.Pow(phyDefense + magicDefense, 0.5f)) * AppUtils.GetStaticConfigValue(1274 , 0));
		   
        return fightPower;
	}
}
