/// <summary>
/// Cultivation ids run by quality in threes (1-3 green, 4-6 blue, 7-9 purple, 10-12 orange,
/// 13-15 gold); ADVANCED_CULTIVATION is the first purple one.
/// </summary>
public enum PetCultivationType
{
    ADVANCED_CULTIVATION = 7,
}
