/*
 * Submit condition of kind 27 that holds an item count, a description and an NPC collection id.
 * The npcCollection property resolves that id through DataCache.
 */
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_27 : SubmitCondition
    {
        /// <summary>
        /// The condition kind: SubmitCondition.id of a condition of this class.
        /// </summary>
        public const int ID = 27;

        public int itemCount = 0;

        public int npcCollectionId = 0;

        public string description = null;

        private Npc _npcCollection;

        public SubmitCondition_27()
        {
        }

        /// <summary>
        /// Unlike kind 24, this getter keeps any Npc found for npcCollectionId, whatever its
        /// subtype. A null result is not cached, so it is looked up again on the next read.
        /// </summary>
        public Npc npcCollection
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
                this._npcCollection = DataCache.getDtoByCls<Npc>(this.npcCollectionId);
                return (this._npcCollection);
            }
        }
    }
}
