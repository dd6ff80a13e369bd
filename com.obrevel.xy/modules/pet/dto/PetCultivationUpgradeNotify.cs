/*
 * Reports a pet whose cultivation changed along with its earlier cultivation id.
 */
namespace com.obrevel.xy.modules.pet.dto
{
    public class PetCultivationUpgradeNotify
    {
        public SimplePetDto playerPet;// 宠物信息
        // 以前的修为
        public int oldCultivationId;// 以前的修为
	}
}
