/*
 * Response for a pet egg: pet id and count, plus a pet property that looks up the Pet row by petId
 * on first read. A found row is cached, while a null result leaves the cache empty so the lookup
 * repeats.
 */
using cn.gecko.broadcast;
namespace com.obrevel.xy.modules.pet.dto
{
    public class PetItem : GeneralResponse
    {
        public int petId;
        public int petCount; // 宠物数量，区分开启页面上其他宠物蛋掉落
        private com.obrevel.xy.modules.pet.data.Pet _pet;

        /// <summary>
        /// 数据库配置的宠物数据
        /// </summary>
        public com.obrevel.xy.modules.pet.data.Pet pet
        {
            get
            {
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
