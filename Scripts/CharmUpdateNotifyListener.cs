/*
 * Copies the pushed charm value onto the current player object held by PlayerModel and replaces
 * whatever charm it had before.
 */
using System;

using com.obrevel.xy.modules.player.dto;
/// <summary>
/// charm update notify listener.
/// </summary>
public class CharmUpdateNotifyListener : BaseDtoListener
	{
		public CharmUpdateNotifyListener ()
		{
		}

		protected override Type getDtoClass ()
		{
			return	typeof(CharmUpdateNotify);
		}

		public override void process (object dto)
		{
			CharmUpdateNotify notify = dto as CharmUpdateNotify;
			PlayerModel.Instance.GetPlayer ().charm = notify.charm;
		}
	}
