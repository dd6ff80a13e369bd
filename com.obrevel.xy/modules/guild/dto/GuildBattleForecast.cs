/*
 * A GeneralResponse pairing a remainTime integer with a sceneId.
 */
using com.obrevel.xy.modules;
using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildBattleForecast:GeneralResponse
	{
		public int remainTime;
		public int sceneId;
	}
}
