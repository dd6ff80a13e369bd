/*
 * Tollgate configuration: relive point, flee rate, grade limits, capture flag, music, first
 * monsters and a nested TollgateEvents list of PVE events. The gameMap and tollgateOverGuide
 * properties resolve gameMapId and tollgateOverGuideId through DataCache the first time they are
 * read and keep the results in private fields.
 */
using cn.gecko.player.data;
using System.Collections.Generic;
using com.obrevel.xy.modules.game.data;

namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// 场景关卡
    /// </summary>
    public class Tollgate
    {
        /// <summary>
        /// id
        /// </summary>
        public int id;
        /// <summary>
        /// 等级
        /// </summary>
        public int grade;
        //复活点场景
        public int reliveSceneId;
        //复活X
        public float reliveX;
        //复活Y
        public float reliveY;
        //复活点样式
        public int reliveShotId;
        //逃跑率
        public int fleeRate;
        //接受队伍平均差距
        public int minGrade;
        //最大接受队伍平均差距
        public int maxGrade;
        //是否可捕捉宠物
        public bool catchable;
        //临时首杀NPC
        public int firstPopu;
        //临时替补
        public List<int> benchPopu;
        //游戏地图编号
        public int gameMapId;

        /// <summary>
        /// 提示
        /// </summary>
        public int alertRate;

        /// <summary>
        /// 占点能量值
        /// </summary>
        public int point;

        /// <summary>
        /// 用来标记不同类型
        /// </summary>
        public string style;

        /// <summary>
        /// 复活区域半径
        /// </summary>
        public float reliveRadius;

        /// <summary>
        /// 关卡结束引导Id
        /// </summary>
        public int tollgateOverGuideId;
        public string battleMusic;
        public List<int> firstMonsterId;

        /// <summary>
        /// Nested container; its pveEvents list holds the TollgateEvent condition and effect
        /// entries.
        /// </summary>
        public TollgateEvents tollgateEvents;

        private GameMap _gameMap;
        private TollgateOverGuide _tollgateOverGuide;

        public GameMap gameMap
        {
            get
            {
                // A cached map returns without a lookup. Null results are not cached, so an
                // unmatched gameMapId costs a DataCache call on every read.
                if (_gameMap != null)
                {
                    return _gameMap;
                }

                _gameMap = DataCache.getDtoByCls<GameMap>(gameMapId);
                return _gameMap;
            }
            set { _gameMap = value; }
        }

        public TollgateOverGuide tollgateOverGuide
        {
            get
            {
                // Same caching as gameMap: the setter can replace the guide, and setting null
                // forces a fresh lookup by tollgateOverGuideId.
                if (_tollgateOverGuide != null)
                {
                    return _tollgateOverGuide;
                }

                _tollgateOverGuide = DataCache.getDtoByCls<TollgateOverGuide>(tollgateOverGuideId);
                return _tollgateOverGuide;
            }
            set { _tollgateOverGuide = value; }
        }

    }
}
