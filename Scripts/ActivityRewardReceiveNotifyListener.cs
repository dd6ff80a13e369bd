/*
 * Turns on PlayerModel's activity-reward flag for each ActivityRewardReceiveNotify whose logicId
 * is anything but 1; a logicId of 1 changes nothing.
 */
using System;
using com.obrevel.xy.modules.receive.dto;

class ActivityRewardReceiveNotifyListener : BaseDtoListener
	{
		public ActivityRewardReceiveNotifyListener ()
		{
		}
	
		protected override Type getDtoClass ()
		{
			return	typeof(ActivityRewardReceiveNotify);
		}

		public override void process (object dto)
		{
			ActivityRewardReceiveNotify notify = dto as ActivityRewardReceiveNotify;
			if (notify.logicId != 1) {
				PlayerModel.Instance.setActivetyReward (true);
			}
		}
	}
