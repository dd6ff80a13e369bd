/*
 * Busy-state notification for an NPC monster. The npcMonster property resolves npcMonsterId to its
 * Npc config and keeps it only when that config is an NpcVariable.
 */
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.scene.dto
{
    public class NpcBusyNotify
    {

        /// <summary>
        /// 怪物ID
        /// </summary>
        public int npcMonsterId;

        /// <summary>
        /// 是否繁忙
        /// </summary>
        public bool busy;

        private NpcVariable _npcMonster;

        public NpcVariable npcMonster
        {
            get
            {
                if (_npcMonster != null)
                {
                    return _npcMonster;
                }

                Npc npc = DataCache.getDtoByCls<Npc>(npcMonsterId);
                if (npc == null)
                {
                    _npcMonster = null;
                }
                else if (npc is NpcVariable)
                {
                    _npcMonster = npc as NpcVariable;
                }
                // A found Npc that is not an NpcVariable leaves the field null, so the getter
                // returns null and repeats the lookup on the next read.
                return _npcMonster;
            }
            set { _npcMonster = value; }
        }
    }
}
