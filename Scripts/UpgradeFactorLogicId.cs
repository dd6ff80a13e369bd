using com.obrevel.xy.modules;

/// <summary>
/// Base factor ids (AppUtils.getBaseFactor) that cap pet upgrades.
/// </summary>
public enum UpgradeFactorLogicId
{
    /// <summary>How far a pet's level may pass the player's.</summary>
    PetLevelShouldBeBelowPlayer = XYStaticConfigs.PET_OVER_PLAYER_MAX_GRADE,
    /// <summary>Highest pet level.</summary>
    PetGradeMax = XYStaticConfigs.PET_OPEN_MAX_GRADE,
}
