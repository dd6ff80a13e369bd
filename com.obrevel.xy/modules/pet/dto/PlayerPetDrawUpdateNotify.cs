using cn.gecko.broadcast;
using com.obrevel.xy.modules.pet.dto;

namespace com.obrevel.xy.modules.pet.dto
{
    /// <summary>
    /// 玩家把抽奖信息变更通知
    /// </summary>
    public class PlayerPetDrawUpdateNotify 
    {
             /// <summary>
        /// 常规宠物抽奖免费剩余次数
        /// </summary>
        public int normalRemainFreeTimes;
        /// <summary>
        /// 常规宠物抽奖免费冷却时间
        /// </summary>
        public int normalFreeCd;
        /// <summary>
        /// 高端宠物打造免费剩余次数
        /// </summary>
        public int advanceRemainFreeTimes;
        /// <summary>
        /// 高端宠物打造免费冷却时间
        /// </summary>
        public int advanceFreeCd;
    }
}
