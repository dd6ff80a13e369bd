/*
 * Shared singleton holding the packet id and login key sent at init, and the two meta-data keys
 * the provider reads. configInit returns the same instance on each call.
 */
using UnityEngine;

public class ShoumengConfig:PlatformCommonInfo
{
		public static ShoumengConfig shoumengConfig;
		
		public string packetId = "0";

		public string loginKey = "YOUR_SHOUMENG_LOGIN_KEY";
		public string metaDataSecond = "SHOUMENG_PACKET_ID";// for lianyun
		
		public ShoumengConfig ()
		{
				comefrom = "shoumeng";
				metaData = "SHOUMENG_GAME_ID";
				suspendedWizard = true;
		}
		
		public static ShoumengConfig configInit ()
		{
				if (shoumengConfig == null) {
						shoumengConfig = new ShoumengConfig ();
				}
				
				return shoumengConfig;
		}
}
