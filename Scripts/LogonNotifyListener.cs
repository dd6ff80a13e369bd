/*
 * On LogonNotify, passes the challengeRankReward value to GuideManager.ActiveChallengeAwards; no
 * other field of the notify is used.
 */
using System;
using com.obrevel.xy.modules.player.dto;

public class LogonNotifyListener : BaseDtoListener
	{
		public LogonNotifyListener ()
		{
		}
	
		protected override Type getDtoClass ()
		{
			return	typeof(LogonNotify);
		}
		
		public override void process (object dto)
		{
			LogonNotify notify = dto as LogonNotify;
			GuideManager.Instance.ActiveChallengeAwards (notify.challengeRankReward);
		}
	}
