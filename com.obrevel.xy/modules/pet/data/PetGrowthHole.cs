/*
 * Growth hole configuration: open and reset costs, the preceding hole's id, a cooldown time, a
 * multiplier and intimacy.
 */
using System;

namespace com.obrevel.xy.modules.pet.data
{
    public class PetGrowthHole
	{

		public int id;
		public String desc;
		public int openConsumeGold;
		public int preHoleId;// 前一个孔洞
		public int cdTime;// 停滞时间
		public int addRateMulit;//加成倍率
		public int resetGold;// 重置消耗灵石
		public int intimate; //亲密度
		public PetGrowthHole ()
		{
		}
	}
}
