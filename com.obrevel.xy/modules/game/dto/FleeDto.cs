/*
 * Flee response with gameId, a success flag and the GameReport that goes with it.
 */
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.game.dto
{
    /**
	 * 玩家逃跑
	 */

    public class FleeDto : GeneralResponse
    {
        public string gameId;
        public bool success;
        public GameReport gameReport;

        public FleeDto()
	    {
    }
    }
}
