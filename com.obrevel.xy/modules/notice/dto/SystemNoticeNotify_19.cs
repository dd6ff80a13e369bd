/*
 * SystemNotify subclass with an NPC monster id, an item id and count, and player info. The
 * npcMonster property turns npcMonsterId into an NpcMonster through DataCache.
 */
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.notice.dto
{
    public class SystemNoticeNotify_19 : SystemNotify
    {

        public int npcMonsterId;

        public int itemId;

        public PlayerInfoNotify playerInfo;

        public int itemCount;

        private NpcMonster _npcMonster;

        public SystemNoticeNotify_19()
        {
        }

        /// <summary>
        /// The getter fetches an Npc for npcMonsterId and keeps it only when it is an NpcMonster. A
        /// missing or differently typed Npc returns null and is not cached, so reads retry. Once a
        /// match is cached, changing npcMonsterId no longer affects the result.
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
