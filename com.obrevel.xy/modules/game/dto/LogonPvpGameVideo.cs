/*
 * Wraps exactly one GameVideo object in a message type of its own; the class holds no other state
 * and no logic.
 */
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.game.data;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.goods.data;
using com.obrevel.xy.modules.goods.dto;
using com.obrevel.xy.modules.player.dto;



namespace com.obrevel.xy.modules.game.dto
{
	public class LogonPvpGameVideo
	{
		public GameVideo gameVideo;

	}
}
