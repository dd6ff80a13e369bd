
/// <summary>
/// Equipment parts (Equipment.partType) a pet wears: the weapon, the chain, the ring, the shoes
/// (part 7) and the guard ring (part 8).
/// </summary>
public static class PET_EQUIPMENT_TYPE
{
    public const int XYWEAPON = 0;
    public const int XYCHAIN = 5;
    public const int XYRING = 6;
    public const int XYSHOE = 7;
    public const int XYGUARD = 8;
}
