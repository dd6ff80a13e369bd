/*
 * One draw record: record id, the player's id and name, and the pet drawn. The pet property
 * fetches that Pet row by petId on first read.
 */
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.pet.dto
{
    /// <summary>
    /// 宠物打造信息返回
    /// </summary>
    public class PetDrawRecordDto : GeneralResponse
    {
        public long id;
        public long playerId;// 玩家ID
        public string playerName;// 玩家昵称
        public int petId;  // 宠物
        private com.obrevel.xy.modules.pet.data.Pet _pet;

        /// <summary>
        /// 数据库配置的宠物打造信息
        /// </summary>
        public com.obrevel.xy.modules.pet.data.Pet pet
        {
            get
            {
                // Kept only when non-null; later petId changes leave the cached row in place.
                if (_pet != null)
                {
                    return _pet;
                }

                _pet = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Pet>(petId);
                return _pet;
            }
            set
            {
                _pet = value;
            }
        }
    }
}
