/*
 * Random monster entry holding lists of NPC monster ids and random rates, plus the weather ids and
 * day/night type under which it applies.
 */
using cn.gecko.player.data;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.scene.data
{
    public class RandomTollgateMonster
    {
        public int id;

        public List<int> npcMonsterId;

        public List<int> randomRate;
        /// <summary>
        /// 出现在哪些天气下
        /// </summary>
        public List<int> weatherId;

        /// <summary>
        /// 白天/夜晚
        /// </summary>
        public int dayNightType;
    }
}
