/*
 * Notification pairing a playerId with that player's onHookLastTimes count.
 */
using System;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.gameonhook.dto
{
	public class GameOnHookTimesUpdNotify
	{
		public String playerId;
		public int onHookLastTimes;
	}
}
