/*
 * Configuration row for one draw tier: its type and parameter, and the tier that follows once free
 * draws run out. It also holds level bounds, refresh cost, prize rates and free-draw limits.
 */
namespace com.obrevel.xy.modules.pet.data
{
    public class PetDraw
    {
        /// <summary>
        /// Values expected in flagType, with PetDrawFlagTypeEnum_UNKNOW as 0.
        /// </summary>
        public const int PetDrawFlagTypeEnum_UNKNOW = 0;
        public const int PetDrawFlagTypeEnum_NORMAL = 1;
        public const int PetDrawFlagTypeEnum_ADVANCE = 2;
        public const int PetDrawFlagTypeEnum_SUPER = 3;

		public int id;
		public int type; // 抽奖类型 1：普通产出 2：稀有产出（100灵石）
		public int param; // 每种抽奖类型参数不同
		public string name; // 文本
		public int nextId; // 免费次数为0时，进入下个抽奖ID
		public int nextRate; // 免费次数为0时，进入下个抽奖概率
		public int minLevel; // 抽奖等级最小
		public int maxLevel; // 抽奖等级最大
		public int advanceRefreshConsumeType; // 高级抽奖刷新消耗类型
		public int advanceRefreshConsumeParam; // 高级抽奖刷新消耗参数
        public System.Collections.Generic.List<int> prizeRates; // 每个奖品的概率
        public int maxFreeTimes; // 每天免费抽奖次数
		public int freeTimesCd; // 免费抽奖冷却时间
        public int flagType; // 是否显示红点标志及类型

		public PetDraw ()
		{
		}
	}
}
