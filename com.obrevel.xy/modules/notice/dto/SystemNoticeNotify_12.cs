/*
 * SystemNotify subclass that names an NPC monster by id. The npcMonster property turns the id into
 * an NpcMonster through DataCache and caches it.
 */
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.notice.dto
{
    public class SystemNoticeNotify_12 : SystemNotify
    {

        public int npcMonsterId;

        private NpcMonster _npcMonster;

        public SystemNoticeNotify_12()
        {
        }

        /// <summary>
        /// The getter looks up an Npc by npcMonsterId and keeps it only if it is an NpcMonster. A
        /// missing entry or another Npc subtype returns null and stores nothing, so every read
        /// repeats the lookup.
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
