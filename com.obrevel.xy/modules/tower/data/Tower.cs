/*
 * Tower floor config: an id, an open flag, and lists of NPC monster ids and fall group ids.
 * Difficulty codes run 0 unknown, 1 easy, 2 hard.
 */
using cn.gecko.player.data;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.tower.data
{
    /// <summary>
    /// 镇妖塔
    /// </summary>
    public class Tower
    {
        //关卡难度-未知
        public const int DifficultyType_Unknown = 0;
        //关卡难度-简单
        public const int DifficultyType_Easy = 1;

        //关卡难度-困难
        public const int DifficultyType_Hard = 2;


        public int id;
        public bool open;
        public List<int> npcMonsterId;
        public List<int> fallGroupId;
    }
}
