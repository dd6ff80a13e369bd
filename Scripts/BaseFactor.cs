using com.obrevel.xy.modules;

/// <summary>
/// Base factor ids (AppUtils.getBaseFactor) used by pet compose.
/// </summary>
public enum BaseFactor
{
    /// <summary>Lowest pet level for compose.</summary>
    PetComposeLevelLowerLimit = XYStaticConfigs.PET_COMPOSE_PET_GRADE_LIMIT,
    /// <summary>Gold per point of intimacy.</summary>
    IntimateCost = XYStaticConfigs.PET_COMEPOSE_INTIMATE_FACTOR,
    /// <summary>Item that picks the nature of the result.</summary>
    PetMixGradeItemId = XYStaticConfigs.PET_COMPOSE_SELECT_NATURE_PROPS,
    /// <summary>Item that locks a material pet as the result.</summary>
    MaterialLockCost = XYStaticConfigs.PET_COMPOSE_LOCK_PROPS,
}
