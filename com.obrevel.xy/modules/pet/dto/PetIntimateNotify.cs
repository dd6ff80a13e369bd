/*
 * Notification pairing an owned pet's string id with an intimacy value.
 */
namespace com.obrevel.xy.modules.pet.dto
{
	public class PetIntimateNotify
	{
        public string playerPetId;// 宠物ID
        public int intimate;// 亲密度
	}
}
