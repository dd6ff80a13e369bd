/*
 * Notification updating remainResource for the npc given by npcId.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.dto
{
	public class ResourcePointUpdateNotify
	{
		public int npcId;
		public int remainResource;
	}
}
