/*
 * Notification with two integers, resource and contribution.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.dto
{
	public class PlayerCollectResultNotify
	{
		public int resource;
		
		public int contribution;
		
	}
}
