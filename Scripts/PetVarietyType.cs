/// <summary>
/// Pet.variety: MAIN is the common wild pet (0), GOD the divine beast (1); the Pet constants hold
/// the same numbers.
/// </summary>
public enum PetVarietyType
{
    MAIN = com.obrevel.xy.modules.pet.data.Pet.VarietyType_Ghost,
    GOD = com.obrevel.xy.modules.pet.data.Pet.VarietyType_God,
}
