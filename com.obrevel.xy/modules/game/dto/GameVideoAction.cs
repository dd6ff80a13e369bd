/*
 * Base action type; every subclass inherits allTargetState, its list of per-target results.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.game.dto
{
    /**
	 * 战报中的单个动作。采用多态设计。
	 */

    public class GameVideoAction
   {
	    /**
	     * 动作作用的
	     */

        public List<GameVideoTargetState> allTargetState;
	    public GameVideoAction()
	    {
        }
    }
}
