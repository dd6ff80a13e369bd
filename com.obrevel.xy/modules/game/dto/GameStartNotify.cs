/*
 * Empty notification whose type alone marks a game start.
 */
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.game.dto
{
    /**
	 * 游戏开始
	 */

    public class GameStartNotify
   {
	    public GameStartNotify()
	    {
        }
	}
}
