/*
 * Reports an upgraded pet with the grade it held before the upgrade.
 */
namespace com.obrevel.xy.modules.pet.dto
{
	public class PetUpgradeNotify
    {
		public int oldGrade; // 宠物之前的等级
		//升级的宠物信息
        public SimplePetDto playerPet;
	}
}
