/*
 * Action that carries a tips string.
 */
using System;

namespace com.obrevel.xy.modules.game.dto
{

    public class GameVideoTipsAction : GameVideoAction
   {
	    public String tips;
        public GameVideoTipsAction()
	    {
        }
    }
}
