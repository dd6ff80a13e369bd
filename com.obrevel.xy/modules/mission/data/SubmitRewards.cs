/*
 * GeneralResponse that carries two ItemDto reward lists and a pet id. The pet property resolves
 * that id through DataCache on first read.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitRewards : GeneralResponse
    {

        public int petId = 0;

        public List<ItemDto> rewardArray;

        public List<ItemDto> maleRewardArray;

        private Pet _pet;

        public SubmitRewards()
        {
        }

        /// <summary>
        /// A pet that was set or cached is returned at once. A null lookup result is not kept, so
        /// an unknown petId is looked up again on every read.
        /// </summary>
        public Pet pet
        {
            set
            {
                this._pet = value;
            }
            get
            {
                if (this._pet != null)
                {
                    return (this._pet);
                }
                this._pet = DataCache.getDtoByCls<Pet>(this.petId);
                return (this._pet);
            }
        }
    }
}
