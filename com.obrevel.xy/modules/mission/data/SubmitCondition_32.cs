/*
 * Submit condition that names a pet by id and needs a pet count. The pet property resolves petId
 * through DataCache.
 */
using com.obrevel.xy.modules.pet.data;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_32 : SubmitCondition
    {

        public int petId = 0;

        public int petCount = 0;

        private Pet _pet;

        public SubmitCondition_32()
        {
        }

        /// <summary>
        /// A pet that is cached is returned without looking at petId again. A null lookup result is
        /// not stored, so reads keep retrying.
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
