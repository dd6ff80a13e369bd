/*
 * SystemNotify subclass that names an NPC monster by id and carries player info. The npcMonster
 * property turns npcMonsterId into an NpcMonster through DataCache.
 */
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.notice.dto
{
    public class SystemNoticeNotify_13 : SystemNotify
    {

        public int npcMonsterId;

        public PlayerInfoNotify playerInfo;

        private NpcMonster _npcMonster;

        public SystemNoticeNotify_13()
        {
        }

        /// <summary>
        /// A value that was set or cached is returned first. Otherwise an Npc found for
        /// npcMonsterId is kept only when it is an NpcMonster. Any other result returns null
        /// uncached, so the next read tries the lookup again.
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
