namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// Function attached to a general NPC; type chooses the behaviour, and param is read according
    /// to it, e.g. a shop id for type 1.
    /// </summary>
    public class NpcFunction
    {
        //Npc功能类型-未知
        public const int NpcFunctionType_Unknown = 0;
        //Npc功能类型-商店
        public const int NpcFunctionType_Shop = 1;
        //Npc功能类型- 押镖初始化
        public const int NpcFunctionType_ESCORT_INIT = 2;
        //Npc功能类型- 押镖结算
        public const int NpcFunctionType_ESCORT_FINIAH = 3;
        //Npc功能类型-副本
        public const int NpcFunctionType_Copy = 4;
        //Npc功能类型 - 授权码
        public const int NpcFunctionType_AUTHCODE = 5;
        //Npc功能类型 - 公会
        public const int NpcFunctionType_Guild = 6;
        //Npc功能类型 - 公会排名
        public const int NpcFunctionType_GuildRank = 7;
        //Npc功能类型 - 圣树
        public const int NpcFunctionType_HolyTree = 8;
        //Npc功能类型 -每日题目
        public const int NpcFunctionType_DailyQuestion = 9;
        //Npc功能类型 - 循环任務刷新
        public const int NpcFunctionType_Cycle_refresh_daily = 10;
        //Npc功能类型 - 特定场景的进入
        public const int NpcFunctionType_SPECIFIC_SCENE_ENTER = 11;
        /// <summary>
        /// id
        /// </summary>
        public int id;

        /// <summary>
        /// 描述
        /// </summary>
        public string description;

        /// <summary>
        /// 附加功能读取参数- 商店id，提供关卡Id
        /// </summary>
        public int param;

        /// <summary>
        /// 名称
        /// </summary>
        public string name;

        /// <summary>
        /// 功能类型，如商店
        /// </summary>
        public int type;


    }
}
