/*
 * Tells which pet a player has following them, by the player's string id and a pet id. The pet
 * property fetches that Pet row on first read and caches it once found.
 */
namespace com.obrevel.xy.modules.pet.dto
{
    public class PetFollowNotify
	{
        public string playerId;// 人物ID
        public int petId;// 宠物ID
        private com.obrevel.xy.modules.pet.data.Pet _pet;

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
