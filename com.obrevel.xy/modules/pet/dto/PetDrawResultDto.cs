using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.pet.dto
{
    /// <summary>
    /// 宠物抽奖结果返回
    /// </summary>
    public class PetDrawResultDto : GeneralResponse
    {
        /// <summary>
        /// The next draw id to use.
        /// </summary>
        public int nextId; // 抽奖品质ID
        public PetItem petItem; // 克隆蛋
        public int freeTimesCd; // 免费抽奖倒计时
        public int remainFreeTimes;// 天免费抽奖次数
    }
}
