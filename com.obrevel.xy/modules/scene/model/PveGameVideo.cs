/*
 * PVE game video that extends GameVideo with a monster id and an npcMonster property, which
 * fetches the Npc config via DataCache on first read.
 */
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.scene.model
{
    public class PveGameVideo:GameVideo
    {

        /// <summary>
        /// 怪物Id
        /// </summary>
        public int npcMonsterId;

        private Npc _npcMonster;

        public Npc npcMonster
        {
            get
            {
                if (_npcMonster != null)
                {
                    return _npcMonster;
                }

                // Returned as the base Npc type, with no check that it is a monster subtype.
                _npcMonster = DataCache.getDtoByCls<Npc>(npcMonsterId);
                return _npcMonster;
            }
            set { _npcMonster = value; }
        }

    }
}
