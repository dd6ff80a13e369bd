/*
 * Root of a recorded battle. It holds the ids, both contingents, the map id, the auto flag, the
 * round limit, the command time, and proccess. proccess reaches rounds through gameVideoRounds,
 * each round holds its actions, and each action holds its target states. Only gameMap is loaded on
 * demand from DataCache.
 */
using cn.gecko.broadcast;
using System;
using com.obrevel.xy.modules.game.data;

namespace com.obrevel.xy.modules.game.dto
{
    /**
	 * 游戏战报
	 * 战报中所有数据，都应该序列化完成，不可再依赖数据访问。
	 * 某个时刻数据库中的数据，可能已经发生变化。
	 */

    public class GameVideo : GeneralResponse
    {
        public GameVideoProcess proccess; //游戏过程，可看战斗录像
        public String id;
        public String createId;
        public ContingentDto AContingent; //A方参战队员数据
        public ContingentDto BContingent; //B方参战队员数据
        public int gameMapId;
        public bool auto; //是否自动战斗
        public int maxRound; //游戏配置最大回合数
        public int commandTime; //单回合玩家命令时间
        private GameMap _gameMap;

        public GameVideo()
        {
        }

        public GameMap gameMap
        {
            get
            {
                if (_gameMap != null)
                {
                    return _gameMap;
                }
                // This reads whatever DataCache holds when the video is viewed, unless gameMap was
                // assigned beforehand.
                _gameMap = DataCache.getDtoByCls<GameMap>(gameMapId);
                return _gameMap;
            }

            set
            {
                _gameMap = value;
            }
        }
    }
}
