/*
 * Notification of experience gained, holding a name and an int amount.
 */
namespace com.obrevel.xy.modules.pet.dto
{
	/// <summary>
	/// 宠物获得经验的通知
	/// </summary>
	public class PetExpDto {

        public string name;
        public int exp;
	}
}
