/// <summary>
/// Pet.type: 0 physical attack, 1 magic attack.
/// </summary>
public enum EXYPetType
{
    Phy = 0,
    Magic = 1,
}
