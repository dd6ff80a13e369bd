/*
 * Notification carrying the gamePlayerId that gets focus at the finish.
 */
namespace com.obrevel.xy.modules.game.dto
{
    /**
	 * 战场结束焦点切换
	 */

    public class GameFinishFocusNotify
   {
	    public string gamePlayerId;
	    public GameFinishFocusNotify()
	    {
    }
    }
}
