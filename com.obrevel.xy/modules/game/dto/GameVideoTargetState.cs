/*
 * Base target state with a string id and a dead flag, inherited by every state subclass.
 */
using System;

namespace com.obrevel.xy.modules.game.dto
{

    public class GameVideoTargetState
   {
        public String id;
	    public bool dead;
	    public GameVideoTargetState()
	    {
        }
    }
}
