using com.obrevel.xy.modules.player.data;

/// <summary>
/// Equipment.partType, from the weapon (0) to the eighth slot; the slot widgets are Part_0 to
/// Part_8 in the same order.
/// </summary>
public enum EquipmentPart
{
    WEAPON = Equipment.PartType_Weapon,
    RIDE = Equipment.PartType_GreenDragon,
    BAIHU = Equipment.PartType_WhiteTiger,
    ZHUQUE = Equipment.PartType_Suzaku,
    DRAGON_JADE = Equipment.PartType_Basaltic,
    CHAIN = Equipment.PartType_Chain,
    RING = Equipment.PartType_Ring,
    KUN = Equipment.PartType_Kun,
    DRY = Equipment.PartType_Dry,
}
