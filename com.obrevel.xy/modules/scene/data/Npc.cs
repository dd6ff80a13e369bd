namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// Base record for every NPC placed in a scene; type holds one of the NpcType_ constants, and
    /// subclasses carry the extra fields for each kind. Lookups by id through DataCache return this
    /// base type, so callers test the runtime type before using subclass fields.
    /// </summary>
    public class Npc
    {
        //NPC类型-未知
        public const int NpcType_Unknown = 0;
        //NPC类型-怪物
        public const int NpcType_Monster = 1;
        //NPC类型-普通
        public const int NpcType_General = 2;
        //NPC类型-随机NPC
        public const int NpcType_Random = 3;
        //NPC类型-摆件
        public const int NpcType_Ornament = 4;
        //NPC类型-采集物
        public const int NpcType_Collection = 5;
        //NPC类型-双向传送门
        public const int NpcType_DoubleTeleport = 6;
        //NPC类型-单向传送门
        public const int NpcType_SingleTeleport = 7;
        //NPC类型-剧情Npc
        public const int NpcType_Plot = 8;
        //NPC类型-走迷宫
        public const int NpcType_Maze = 9;
        //NPC类型-循环任务
        public const int NpcType_CycleMission = 10;
        //NPC类型-碰撞预警;
        public const int NpcType_Collision = 11;
        //NPC类型-公会战资源采集;
        public const int NpcType_GuildBattleResourceCollect = 12;
        //NPC类型-公会战城门;
        public const int NpcType_GuildBattleGate = 13;
        /// <summary>
        /// id
        /// </summary>
        public int id;
        /// <summary>
        /// 名称
        /// </summary>
        public string name;
        /// <summary>
        /// 描述
        /// </summary>
        public string description;
        /// <summary>
        /// 所在场景
        /// </summary>
        public int sceneId;
        /// <summary>
        /// x坐标
        /// </summary>
        public float x;
        /// <summary>
        /// y坐标
        /// </summary>
        public float y;
        /// <summary>
        /// z坐标
        /// </summary>
        public float z;
        /// <summary>
        /// 半径
        /// </summary>
        public float radius;
        /// <summary>
        /// NPC类型
        /// </summary>
        public int type;
        /// <summary>
        /// NPC资源
        /// </summary>
        public string style;
        /// <summary>
        /// 是否可以加入到小地图列表
        /// </summary>
        public bool miniable;
        /// <summary>
        /// 图标
        /// </summary>
        public string icon;
        /// <summary>
        /// 旋转角度
        /// </summary>
        public float rotateY;
        /// <summary>
        /// 是否屏蔽
        /// </summary>
        public bool hideable;
    }
}
