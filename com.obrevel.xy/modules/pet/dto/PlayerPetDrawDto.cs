using cn.gecko.broadcast;
using com.obrevel.xy.modules.pet.dto;

namespace com.obrevel.xy.modules.pet.dto
{
    /// <summary>
    /// 打造界面相关信息
    /// </summary>
    public class PlayerPetDrawDto : GeneralResponse
    {
        /// <summary>
        /// Paired with petDrawInfo for the draw screen.
        /// </summary>
        public int petDrawId; // 打造品质ID
        public PetDrawDto petDrawInfo; // 打造信息
        /// <summary>
        /// 打造记录最新的10条，向后台获取打造记录默认是10条
        /// </summary>
        public PetDrawRecordListDto records; // 打造记录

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
