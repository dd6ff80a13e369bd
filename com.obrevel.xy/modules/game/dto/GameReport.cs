/*
 * Result action holding one PlayerGameReport per player in the game.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.game.dto
{


    /**
	 * 游戏战报。
	 * 战报信息，游戏双方信息，以及结果概要都在其中。
	 * 用于战斗记录。
	 */

    public class GameReport : GameVideoResult
    {
        public List<PlayerGameReport> reports;
        public GameReport()
	    {
    }
	}
}
