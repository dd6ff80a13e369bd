using System.Collections.Generic;

namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// A battle event fires when its condition condId is met; evtId then picks the effect, and its
    /// evtParams are read in the order listed under that constant.
    /// </summary>
    public class TollgateEvent
    {
        /// <summary>
        /// 条件类型
        /// </summary>
        public const int CondType_None = 0;

        /// <summary>
        /// 游戏准备
        /// </summary>
        public const int CondType_GameReady = 1;

        /// <summary>
        /// 第几回合
        /// </summary>
        public const int CondType_GameRound = 2;

        /// <summary>
        /// 几个伙伴阵亡
        /// </summary>
        public const int CondType_GameSoldierDead = 3;
	
        /// <summary>
        /// 回合结束
        /// </summary>
        public const int CondType_GameEnd= 4;

        //事件类型
        public const int EventType_None = 0;

        /// <summary>
        /// 游戏剧情
        /// </summary>
        public const int EventType_GamePlot = 1;
        /// <summary>
        /// 游戏结束(参数=0:玩家失败；参数=1:玩家胜利)
        /// </summary>
        public const int EventType_GameEnd = 2;
        /// <summary>
        /// 效果-Buff玩家参数
        /// 		值1：iBuffId
        /// 		值2：iBuffLevel
        /// 		值3：配置文本，需纯文本，文本长度略于20
        /// </summary>
        public const int EventType_GameBuffPlayer = 3;
        /// <summary>
        /// 效果-Buff宠物
        /// 		值1：iBuffId
        /// 		值2：iBuffLevel
        /// 		值3：配置文本，需纯文本，文本长度略于20
        /// </summary>
        public const int EventType_GameBuffNpc = 4;
        /// <summary>
        /// 效果-Buff Buff玩家和宠物
        /// 		值1：iBuffId
        /// 		值2：iBuffLevel
        /// 		值3：配置文本，需纯文本，文本长度略于20
        /// </summary>
        public const int EventType_GameBuffAll = 5;
        /// <summary>
        /// 效果-Buff怪物
        /// 		值1：怪物编号
        /// 		值2：iBuffId
        /// 		值3：iBuffLevel
        /// 		值4：配置文本，需纯文本，文本长度略于20
        /// </summary>
        public const int EventType_GameBuffMonster = 6;
        /// <summary>
        /// Event types 7 to 10 carry no notes; their parameters are read by the battle code.
        /// </summary>
        public const int EventType_Tips = 7;
        public const int EventType_GameFailOut = 8;
        public const int EventType_GameEndCutTimes = 9;
        public const int EventType_GameEndRandomPoint = 10;
        /// <summary>
        /// 胜利时获取随机金币加成
        /// </summary>
        public const int EventType_GameWinBuffGold = 11;
        /// <summary>
        /// 进入战斗时获得Buff：增加主公移动速度。变速持续战斗回合数
        /// </summary>
        public const int EventType_GameWinBuffMoveSpeed = 12;


        /// <summary>
        /// condRound applies to the round condition; condMonsterId is not tied to a condition here.
        /// </summary>
        public int condId;
        public int condRound;
        public int condMonsterId;

        public int evtId;
        /// <summary>
        /// Numeric values for the event, in the order given by its type; strParam holds the text
        /// value.
        /// </summary>
        public List<int> evtParams;
        public string strParam;

    }
}
