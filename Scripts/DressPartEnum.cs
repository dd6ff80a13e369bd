/// <summary>
/// Dress.part: 1 clothes, 2 ear, 3 head (the slot index is the part minus one).
/// </summary>
public enum DressPartEnum
{
    YI = 1,
    ER = 2,
    TOU = 3,
}
