/*
 * Pairs a completed mission id with the monster ids that appear; RandomTollgateInfo keeps a list
 * of these.
 */
using cn.gecko.player.data;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.scene.data
{
    public class RandomTollgateMissionInfo
    {
        /// <summary>
        /// 完成任务id
        /// </summary>
        public int missionID;

        /// <summary>
        /// 出现的怪物
        /// </summary>
        public List<int> monsterIds;
    }
}
