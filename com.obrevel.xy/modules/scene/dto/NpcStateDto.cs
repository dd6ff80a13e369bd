/*
 * Base NPC state sent to clients: id, position and busy flag. The npc property resolves npcId to
 * the Npc config through DataCache on first read; GateNpcStateDto and ResourceNpcStateDto extend
 * this type.
 */
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.scene.dto
{
    public class NpcStateDto
    {

        #region property
        /// <summary>
        /// NPC编号
        /// </summary>
        public int npcId;

        /// <summary>
        /// X坐标
        /// </summary>
        public float x;

        /// <summary>
        /// Y坐标
        /// </summary>
        public float y;

        /// <summary>
        /// 繁忙
        /// </summary>
        public bool busy;

        private Npc _npc;


        public Npc npc
        {
            get
            {
                if (_npc != null)
                {
                    return _npc;
                }

                // Cached only when non-null, so an unknown npcId is looked up again on each read.
                _npc = DataCache.getDtoByCls<Npc>(npcId);
                return _npc;
            }
            set { _npc = value; }
        }

        #endregion
    }
}
