using com.obrevel.xy.modules;

/// <summary>
/// Base factor ids (AppUtils.getBaseFactor) of the pet level caps.
/// </summary>
public enum BaseFactorType
{
    /// <summary>How far a pet's level may pass the player's.</summary>
    PET_GRADE_OFFSET = XYStaticConfigs.PET_OVER_PLAYER_MAX_GRADE,
    /// <summary>Highest pet level.</summary>
    PET_MAX_GRADE = XYStaticConfigs.PET_OPEN_MAX_GRADE,
}
