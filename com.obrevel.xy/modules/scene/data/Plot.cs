using System.Collections.Generic;

namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// 剧情脚本
    /// </summary>
    public class Plot
    {
        //类型-未知
        public const int PlotEndType_Unknown = 0;
        //类型-战斗
        public const int PlotEndType_Battle = 1;
        //类型-接受任务
        public const int PlotEndType_AcceptMission = 2;
        //类型-提交任务
        public const int PlotEndType_SubmitMission = 3;
        //类型-获得道具
        public const int PlotEndType_GainPorps = 4;
        //类型-打开窗口
        public const int PlotEndType_OpenWindow = 5;
        //触发类型-未知
        public const int PlotTriggerType_Unknown = 0;
        //触发类型-初次进入
        public const int PlotTriggerType_FirstEnter = 1;
        //触发类型-接受任务
        public const int PlotTriggerType_AcceptMission = 2;
        //触发类型-提交任务
        public const int PlotTriggerType_SubmitMission = 3;
        //触发类型-战斗胜利
        public const int PlotTriggerType_BattleWin = 4;
        //触发类型-战斗失败
        public const int PlotTriggerType_BattleFail = 5;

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
        /// 参数
        /// </summary>
        public List<int> param;
        /// <summary>
        /// 剧情完成后要求玩家进行的操作类型，如战斗
        /// </summary>
        public List<int> type;
        /// <summary>
        /// 是否允许跳过
        /// </summary>
        public bool ignoreable;
        /// <summary>
        /// 触发类型
        /// </summary>
        public int triggerType;
        /// <summary>
        /// 触发参数
        /// </summary>
        public int triggerParam;
        /// <summary>
        /// 登录时,播放此项剧情
        /// </summary>
        public bool play;
        /// <summary>
        /// 播放指定场景下的剧情
        /// </summary>
        public string plotScene;
    }
}
