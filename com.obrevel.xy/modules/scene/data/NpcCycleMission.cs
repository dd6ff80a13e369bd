/*
 * Npc subtype that only adds the id of the cycle mission type it belongs to.
 */
using cn.gecko.player.data;

namespace com.obrevel.xy.modules.scene.data
{
    public class NpcCycleMission: Npc
    {
        /// <summary>
        /// 所属的循环任务类型
        /// </summary>
        public int cycleMissionTypeId;

    }
}
