
/// <summary>
/// Equipment.type: an equipment is either for the pets of one type (the pet type's number) or
/// COMMON, for every pet.
/// </summary>
public static class EQUIPMENT_TYPE
{
    public const int COMMON = 2;
}
