using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.scene.dto
{
    /// <summary>
    /// NPC状态VO
    /// </summary>
    public class RandomNpcStateDto
    {

        /// <summary>
        /// NPC编号
        /// </summary>
        public int npcId;

        /// <summary>
        /// 可接任务
        /// </summary>
        public bool acceptable;

        /// <summary>
        /// 进行中
        /// </summary>
        public bool progress;

        /// <summary>
        /// 可交任务
        /// </summary>
        public bool submitable;

        /// <summary>
        /// X坐标
        /// </summary>
        public int x;

        /// <summary>
        /// Y坐标
        /// </summary>
        public int y;

        /// <summary>
        /// Resolved lazily from npcId; null is returned again until the cache has the entry.
        /// </summary>
        private Npc _npc;


        public Npc npc
        {
            get
            {
                if (_npc != null)
                {
                    return _npc;
                }

                _npc = DataCache.getDtoByCls<Npc>(npcId);
                return _npc;
            }
            set { _npc = value; }
        }
    }
}
