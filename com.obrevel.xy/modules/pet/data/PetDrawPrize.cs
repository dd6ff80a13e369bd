/*
 * Configuration row for one draw prize: pet id, count limit, rate, draw type and an int enable
 * flag. The pet property resolves the Pet row by petId on first read.
 */
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.pet.data
{
    public class PetDrawPrize
    {
        public int id;
        public int petId; // 宠物
        public int countLimit; // 抽取次数
        public int rate; // 概率
        public int type; // 抽奖类型 1：普通打造 2：稀有打造 3：灵兽排行榜 4：修为RMB排行榜
        public int enable; // 是否启用 0否 1是

        private Pet _pet;

		public PetDrawPrize ()
		{
		}

        public Pet pet
        {
            get
            {
                // Only a non-null row counts as cached; a missing id is looked up on every read.
                if (_pet != null)
                {
                    return _pet;
                }

                _pet = DataCache.getDtoByCls<Pet>(petId);
                return _pet;
            }
            set
            {
                _pet = value;
            }
        }
    }
}
