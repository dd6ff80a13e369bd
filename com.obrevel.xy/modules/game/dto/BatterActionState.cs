/*
 * Target state that nests a list of further GameVideoTargetState entries, so one entry can carry
 * several results.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.game.dto
{

    public class BatterActionState : GameVideoTargetState
   {
        public List<GameVideoTargetState> allTargetState;

        public BatterActionState()
	    {
        }
    }
}
