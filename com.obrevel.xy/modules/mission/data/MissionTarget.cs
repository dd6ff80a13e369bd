/*
 * Mission target record with an id, a name and an npcMonsterId, which the npcMonster property
 * turns into an NpcMonster through DataCache.
 */
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.mission.data
{
    public class MissionTarget
    {

        public int id = 0;

        public string name = null;

        public int npcMonsterId = 0;

        private NpcMonster _npcMonster;

        public MissionTarget()
        {
        }

        /// <summary>
        /// A value that was set or cached is returned first. Otherwise the getter looks up an Npc
        /// by npcMonsterId and keeps it only if it is an NpcMonster. A missing entry or another Npc
        /// subtype returns null, and the lookup runs again on the next read.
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
