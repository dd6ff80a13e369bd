/// <summary>
/// Pet variety as PetDto.variety holds it: 0 wild, 1 divine beast.
/// </summary>
public enum EPetVatiety
{
    Vatiety_Normal = com.obrevel.xy.modules.pet.data.Pet.VarietyType_Ghost,
    Vatiety_God = com.obrevel.xy.modules.pet.data.Pet.VarietyType_God,
}
