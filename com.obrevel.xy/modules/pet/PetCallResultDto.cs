/*
 * Response to a pet summon, returning the pet eggs produced plus the free-draw countdown and
 * remaining free count.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.pet.dto;

namespace com.obrevel.xy.modules.pet
{
	/// <summary>
	/// 召唤宠物返回(524)
	/// </summary>
	public class PetCallResultDto : GeneralResponse
	{
		public List<PetItem> petItems; //返回的宠蛋
        public int freeTimesCd; // 免费抽奖倒计时
        public int remainFreeTimes;// 天免费抽奖次数

		public PetCallResultDto()
		{
		}
	}
}
