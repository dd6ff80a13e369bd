/*
 * Describes one draw prize card: its type, the PetDrawPrize configuration id, remaining draws and
 * a record id. The petDrawPrize property resolves that configuration row on first read and caches
 * it. Through PetDrawPrize.pet, the species row can be reached in turn.
 */
using com.obrevel.xy.modules.pet.data;

namespace com.obrevel.xy.modules.pet.dto
{
    /// <summary>
    /// 打造卡信息
    /// </summary>
    public class PetPrizeDto
    {
        /// <summary>
        /// Expected values for type, numbered 1 to 4; nothing here enforces them.
        /// </summary>
        public const int type_1 = 1;// 宝具
        public const int type_2 = 2;// 灵兽
        public const int type_3 = 3; // 灵兽排行榜
        public const int type_4 = 4; // 修为RMB排行榜

        public int type; // 开启类型1：宝具2：灵兽 3灵兽排行榜4修为RMB排行榜
        public int petDrawPrizeId; // 配置表ID,有宠物ID
        public int remainCount; // 剩余抽奖次数
        public long id;
        private com.obrevel.xy.modules.pet.data.PetDrawPrize _petDrawPrize;

        /// <summary>
        /// 数据库配置的宠物打造数据
        /// </summary>
        public com.obrevel.xy.modules.pet.data.PetDrawPrize petDrawPrize
        {
            get
            {
                // A null lookup stays uncached and is retried.
                if (_petDrawPrize != null)
                {
                    return _petDrawPrize;
                }

                _petDrawPrize = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.PetDrawPrize>(petDrawPrizeId);
                return _petDrawPrize;
            }
            set
            {
                _petDrawPrize = value;
            }
        }
    }
}
