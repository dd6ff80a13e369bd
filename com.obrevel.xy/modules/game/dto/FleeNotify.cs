/*
 * Notification with the fleeing player's short DTO and the gameId.
 */
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.game.dto
{
    /**
	 * 玩家逃跑通知
	 */

    public class FleeNotify
   {
	    public ShortXYPlayerDto playerDto;
        public string gameId;

	    public FleeNotify()
	    {
        }
	}
}
