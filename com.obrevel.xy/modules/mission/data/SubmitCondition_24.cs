/*
 * Submit condition of kind 24, built on CycleSubmitCondition, that names an NPC collection by id
 * and needs an item count. The npcCollection property turns the id into an NpcCollection through
 * DataCache.
 */
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_24 : CycleSubmitCondition
    {
        /// <summary>
        /// The condition kind: SubmitCondition.id of a condition of this class.
        /// </summary>
        public const int ID = 24;

        public int npcCollectionId = 0;

        public int itemCount = 0;

        private NpcCollection _npcCollection;

        public SubmitCondition_24()
        {
        }

        /// <summary>
        /// The getter fetches an Npc for npcCollectionId and keeps it only if it is an
        /// NpcCollection. For example, an id that resolves to an NpcMonster makes this return null,
        /// and nothing is cached. Because a null result is never stored, each read repeats the
        /// lookup until a match is found or the setter assigns a value.
        /// </summary>
        public NpcCollection npcCollection
        {
            set
            {
                this._npcCollection = value;
            }
            get
            {
                if (this._npcCollection != null)
                {
                    return (this._npcCollection);
                }
                Npc item = DataCache.getDtoByCls<Npc>(this.npcCollectionId);
                if (item == null)
                {
                    this._npcCollection = null;
                }
                else if (item is NpcCollection)
                {
                    this._npcCollection = item as NpcCollection;
                }
                return (this._npcCollection);
            }
        }
    }
}
