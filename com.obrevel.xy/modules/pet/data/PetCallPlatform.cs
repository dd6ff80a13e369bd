/*
 * Configuration row for a pet summon source: daily free and maximum counts, a counter-style
 * restore rule, a refresh cycle, and the pool's rates and pet ids.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.pet.data
{
    public class PetCallPlatform
	{
		public int id;
		public string name;
		public int type;
		public int param;
		public int defaultFreeTimes; //每天默认免费召唤次数
		public int maxTimes; //每天召唤上限，0表示无限制
		public int restoreInterval; //COUNTER类型，免费召唤次数恢复间隔（分钟）
		public int restorePerTimes; //COUNTER类型，免费召唤次数每次累加次数
		public int refreshCycle; // 免费召唤刷新天数
		public string memo;
		public List<int> rates; //传奇、稀有、普通宠物的概率
        public int logicId;			 // 对应逻辑ID

        public List<int> petIds; // 概率池里的宠物头像
        public int propId; // 对应消耗的道具ID

		public PetCallPlatform ()
		{
		}
	}
}
