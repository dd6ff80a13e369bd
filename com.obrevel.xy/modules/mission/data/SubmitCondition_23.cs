/*
 * Submit condition of kind 23, built on CycleSubmitCondition, that names an NPC monster by id and
 * needs a win count. The npcMonster property turns the id into an NpcMonster through DataCache.
 */
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_23 : CycleSubmitCondition
    {
        /// <summary>
        /// The condition kind: SubmitCondition.id of a condition of this class.
        /// </summary>
        public const int ID = 23;

        public int npcMonsterId = 0;

        public int winCount = 0;

        private NpcMonster _npcMonster;

        public SubmitCondition_23()
        {
        }

        /// <summary>
        /// The getter looks up an Npc by npcMonsterId and keeps the result only when it is an
        /// NpcMonster. A plain Npc or another subtype returns null, as a missing entry does, and
        /// nothing is cached in either case. Once a match is cached, later changes to npcMonsterId
        /// have no effect.
        /// </summary>
        public NpcMonster npcMonster
        {
            set
            {
                this._npcMonster = value;
            }
            get
            {
                if (this._npcMonster != null)
                {
                    return (this._npcMonster);
                }
                Npc item = DataCache.getDtoByCls<Npc>(this.npcMonsterId);
                if (item == null)
                {
                    this._npcMonster = null;
                }
                else if (item is NpcMonster)
                {
                    this._npcMonster = item as NpcMonster;
                }
                return (this._npcMonster);
            }
        }
    }
}
