/*
 * Pet cage response: initial, current and maximum capacity, the pets it holds and the following
 * pet's string id.
 */
using System.Collections.Generic;

using com.obrevel.xy.modules.pet.dto;

namespace com.obrevel.xy.modules.pet.dto
{
	/// <summary>
	/// 宠物牢笼(32)
	/// </summary>
    public class PetCageDto : cn.gecko.broadcast.GeneralResponse
	{
        public int initCapability;// 初始容量
        public int capability; // 当前容量
        public int maxCapability; // 最大容量
        public List<PetDto> pets; // 牢笼中的宠物
        public string followPetId; // 跟随宠物
	}
}
