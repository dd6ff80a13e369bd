/*
 * Shared singleton holding the packet id sent at init. The constructor sets the comefrom tag and
 * the inherited loginBtnRemains flag.
 */
using UnityEngine;

public class Shoumeng360Config:PlatformCommonInfo
{
		public static Shoumeng360Config shoumeng360Config;
		public string packetid="YOUR_SHOUMENG360_PACKET_ID";
		
		public Shoumeng360Config ()
		{
				comefrom = "shoumeng360";
			
				loginBtnRemains = true;
		}
		
		public static Shoumeng360Config configInit ()
		{
				if (shoumeng360Config == null) {
						shoumeng360Config = new Shoumeng360Config ();
				}
				
				return shoumeng360Config;
		}
}
