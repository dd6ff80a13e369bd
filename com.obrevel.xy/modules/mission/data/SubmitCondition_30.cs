/*
 * Submit condition that names a skill by id and needs a skill count. The skill property turns
 * skillId into a PetSkill, taken from the Skill entries in DataCache.
 */
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_30 : SubmitCondition
    {

        public int skillId = 0;

        public int skillCount = 0;

        private PetSkill _skill;

        public SubmitCondition_30()
        {
        }

        /// <summary>
        /// The getter fetches a Skill for skillId and keeps it only when it is a PetSkill. A
        /// missing skill or any other Skill subtype returns null, and nothing is cached, so the
        /// lookup repeats on each read.
        /// </summary>
        public PetSkill skill
        {
            set
            {
                this._skill = value;
            }
            get
            {
                if (this._skill != null)
                {
                    return (this._skill);
                }
                Skill item = DataCache.getDtoByCls<Skill>(this.skillId);
                if (item == null)
                {
                    this._skill = null;
                }
                else if (item is PetSkill)
                {
                    this._skill = item as PetSkill;
                }
                return (this._skill);
            }
        }
    }
}
