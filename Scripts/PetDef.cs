/// <summary>
/// Pet numbers compared with the int fields as they are: MONSTER_VARIETY_GOLD is the divine beast
/// variety, of which a lineup takes one of each kind.
/// </summary>
public static class PetDef
{
    public const int MONSTER_VARIETY_GOLD = com.obrevel.xy.modules.pet.data.Pet.VarietyType_God;
}
