/*
 * Notification carrying the gamePlayerId that gets focus.
 */
namespace com.obrevel.xy.modules.game.dto
{
    /**
	 * 切换焦点
	 */

    public class GameStartFocusNotify
   {
	    public string gamePlayerId;
	    public GameStartFocusNotify()
	    {
    }
	}
}
