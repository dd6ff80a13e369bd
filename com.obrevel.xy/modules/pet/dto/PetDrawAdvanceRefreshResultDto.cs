/*
 * Response to an advanced draw refresh: the draw tier id, the refreshed pet egg, the free-draw
 * countdown and the remaining free count. The petDraw property resolves the PetDraw row for
 * petDrawId on first read and caches it.
 */
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.pet.dto
{
    /// <summary>
    /// 高级抽奖刷新返回
    /// </summary>
    public class PetDrawAdvanceRefreshResultDto : GeneralResponse
    {
        public int petDrawId; // 抽奖品质ID
        public PetItem petItem; // 刷新后抽奖宠蛋信息
        public int freeTimesCd; // 免费抽奖倒计时
        public int remainFreeTimes;// 天免费抽奖次数

        private com.obrevel.xy.modules.pet.data.PetDraw _petDraw;

        /// <summary>
        /// 数据库配置的抽奖品质数据
        /// </summary>
        public com.obrevel.xy.modules.pet.data.PetDraw petDraw
        {
            get
            {
                // A null lookup is not cached, so it repeats.
                if (_petDraw != null)
                {
                    return _petDraw;
                }

                _petDraw = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.PetDraw>(petDrawId);
                return _petDraw;
            }
            set
            {
                _petDraw = value;
            }
        }
    }
}
