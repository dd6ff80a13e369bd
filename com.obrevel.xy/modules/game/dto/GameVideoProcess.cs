/*
 * Holds the ordered list of GameVideoRound entries for one game.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.game.dto
{
    /**
	 * 游戏战报过程
	 * 保存某场游戏的过程录像
	 */

    public class GameVideoProcess
    {
        public List<GameVideoRound> gameVideoRounds;
        public GameVideoProcess()
	    {
        }
    }
}
