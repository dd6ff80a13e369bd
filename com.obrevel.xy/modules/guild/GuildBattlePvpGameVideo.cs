/*
 * Subclass of PvpGameVideo with no members of its own, so it carries the base fields unchanged
 * under a distinct type.
 */
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.scene.model;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.game.data;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.dto;


namespace com.obrevel.xy.modules.guild
{
	public class GuildBattlePvpGameVideo:PvpGameVideo
	{
		
	}
}
