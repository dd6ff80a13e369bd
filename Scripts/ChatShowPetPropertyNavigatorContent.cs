/*
 * Fills the labels of a pet's property page from one PetDto in SetPet. Base attributes come from
 * the pet's initial values and grade through PetPropertyUtils.basalProperty. Those bases then feed
 * the derived fighting values, and five of those (hp, both attacks, both defences) feed the combat
 * effectiveness. Each label is a name and value pair built by Line.
 */
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;

/// <summary>
/// Property page of a pet shown in chat: read only, with the same texts as the player's own pet
/// page (name in its quality colour, level, race, type, the aptitudes and the fighting values the
/// client computes from them).
/// </summary>
public class ChatShowPetPropertyNavigatorContent : MonoBehaviour
{
    public UILabel petNameLal;
    public UILabel petLVLal;
    public UILabel petRaceLal;
    public UILabel petType;
    public UILabel petCombatEffectivenessLal;
    public UILabel petPowerLal;
    public UILabel petAgilityLal;
    public UILabel petIntelligenceLal;
    public UILabel petEnduranceLal;
    public UILabel petSpiritLal;
    public UILabel petHpLal;
    public UILabel petActionSpeedLal;
    public UILabel petPhyAttackLal;
    public UILabel petMagicAttackLal;
    public UILabel petPhyDefenseLal;
    public UILabel petMagicDefenseLal;
    public UILabel treatmentLal;

    /// <summary>
    /// Nothing is cached, so calling this again with another pet overwrites every label. A null
    /// race shows an empty value rather than failing.
    /// </summary>
    public void SetPet(PetDto petDto)
    {
        petNameLal.text = AppUtils.createColorText(petDto.name, AppUtils.GetColorByPetQuality(petDto));
        petLVLal.text = AppUtils.createColorText(" Lv" + petDto.grade, 0xFFFFFF);
        petRaceLal.text = Line(I18nMessagesManager.gettext("种族："), petDto.race != null ? petDto.race.name : string.Empty);
        // Only type 1 reads as the magic kind; any other value, including 0, shows the physical
        // kind.
        petType.text = Line(I18nMessagesManager.gettext("类型："), petDto.type == 1 ? I18nMessagesManager.gettext("法术系") : I18nMessagesManager.gettext("物理系"));

        // Each base attribute comes from the matching init value at the pet's grade. These locals
        // are reused below, so the shown attributes and the values derived from them always agree.
        int basalPower = PetPropertyUtils.basalProperty(petDto.initPower, petDto.grade);
        int basalAgility = PetPropertyUtils.basalProperty(petDto.initAgility, petDto.grade);
        int basalIntelligence = PetPropertyUtils.basalProperty(petDto.initIntelligence, petDto.grade);
        int basalEndurance = PetPropertyUtils.basalProperty(petDto.initEndurance, petDto.grade);
        int basalSpirit = PetPropertyUtils.basalProperty(petDto.initSpirit, petDto.grade);
        petPowerLal.text = Line(I18nMessagesManager.gettext("力量："), basalPower.ToString());
        petAgilityLal.text = Line(I18nMessagesManager.gettext("敏捷："), basalAgility.ToString());
        petIntelligenceLal.text = Line(I18nMessagesManager.gettext("智力："), basalIntelligence.ToString());
        petEnduranceLal.text = Line(I18nMessagesManager.gettext("耐力："), basalEndurance.ToString());
        petSpiritLal.text = Line(I18nMessagesManager.gettext("精神："), basalSpirit.ToString());

        int maxHp = PetPropertyUtils.maxHP(petDto, basalEndurance);
        int physicsAttack = PetPropertyUtils.phyAttack(petDto, basalPower);
        int magicAttack = PetPropertyUtils.magicAttack(petDto, basalIntelligence);
        // Physical defence takes three bases (endurance, power and agility), while each other
        // derived value takes one.
        int physicsDefence = PetPropertyUtils.phyDefense(petDto, basalEndurance, basalPower, basalAgility);
        int magicDefence = PetPropertyUtils.magicDefense(petDto, basalSpirit);
        petHpLal.text = Line(I18nMessagesManager.gettext("生命："), maxHp.ToString());
        petActionSpeedLal.text = Line(I18nMessagesManager.gettext("速度："), PetPropertyUtils.speed(petDto, basalAgility).ToString());
        petPhyAttackLal.text = Line(I18nMessagesManager.gettext("物攻："), physicsAttack.ToString());
        petMagicAttackLal.text = Line(I18nMessagesManager.gettext("法攻："), magicAttack.ToString());
        petPhyDefenseLal.text = Line(I18nMessagesManager.gettext("物防："), physicsDefence.ToString());
        petMagicDefenseLal.text = Line(I18nMessagesManager.gettext("法防："), magicDefence.ToString());
        treatmentLal.text = Line(I18nMessagesManager.gettext("治疗："), PetPropertyUtils.treatment(petDto, basalSpirit).ToString());
        // Combat effectiveness is computed from the five values already shown in the hp, attack
        // and defence labels, so it changes whenever any of them does. Speed and treatment do not
        // enter it.
        petCombatEffectivenessLal.text = Line(I18nMessagesManager.gettext("战斗力："),
            PetPropertyUtils.CombatEffectiveness(maxHp, physicsAttack, magicAttack, physicsDefence, magicDefence).ToString());
    }

    /// <summary>
    /// Gives the name and the value each their own fixed color tag, so every row of the page is
    /// styled alike.
    /// </summary>
    private static string Line(string name, string value)
    {
        return AppUtils.createColorText(name, 0x549686) + AppUtils.createColorText(value, 0xFEF9AD);
    }
}
