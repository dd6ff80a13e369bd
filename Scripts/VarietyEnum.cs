/// <summary>
/// Pet.variety; Legend is the divine beast, of which a lineup takes one of each kind.
/// </summary>
public enum VarietyEnum
{
    Legend = com.obrevel.xy.modules.pet.data.Pet.VarietyType_God,
}
