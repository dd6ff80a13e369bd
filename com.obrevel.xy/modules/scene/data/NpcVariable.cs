/*
 * Base record for NPCs that appear only under set conditions: weather ids, a day/night type, a
 * refresh cycle, a life time and a personal/common variable type, on top of the base Npc fields.
 * The brushBoss property turns brushBossId into a BrushBoss via DataCache on first read and holds
 * it in _brushBoss afterwards.
 */
using cn.gecko.player.data;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// 概率性出现的NPC
    /// </summary>
    public class NpcVariable : Npc
    {
        //变异类型-个人
        public const int VariableType_Personal = 0;
        //变异类型-公共
        public const int VariableType_Common = 1;

        //类型
        public const int NpcVariableType_Default = 0;
        /// <summary>
        /// These NpcVariableType_ codes go in npcVariableType, while the VariableType_ codes above
        /// go in variableType; both sets start at 0.
        /// </summary>
        public const int NpcVariableType_World_Boss = 1;
        public const int NpcVariableType_Activity_Boss = 2;
        public const int NpcVariableType_World_Activity_Boss = 3;
        /// <summary>
        /// 出现在哪些天气下
        /// </summary>
        public List<int> weatherId;

        /// <summary>
        /// 白天/夜晚
        /// </summary>
        public int dayNightType;

        /// <summary>
        /// 刷新周期
        /// </summary>
        public int refreshCycle;

        /// <summary>
        /// 存活时间
        /// </summary>
        public int lifeTime;

        /// <summary>
        /// 变异类型
        /// </summary>
        public int variableType;

        public bool broadcast;


        /// <summary>
        /// 对应的BOSS功能配置
        /// </summary>
        public int brushBossId;

        /// <summary>
        /// NPC类型
        /// </summary>
        public int npcVariableType;

        private BrushBoss _brushBoss;


        public BrushBoss brushBoss
        {
            get
            {
                // Only a non-null cached value returns early, so a brushBossId with no match is
                // looked up on every read. Once a value is cached, later changes to brushBossId
                // are ignored.
                if (_brushBoss != null)
                {
                    return _brushBoss;
                }

                _brushBoss = DataCache.getDtoByCls<BrushBoss>(brushBossId);
                return _brushBoss;
            }
            set { _brushBoss = value; }
        }

    }
}
