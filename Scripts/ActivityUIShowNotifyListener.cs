/*
 * Turns on PlayerModel's activity flag for each ActivityUIShowNotify whose logicId differs from 1;
 * a logicId of 1 leaves the flag as it is.
 */
using System;
using com.obrevel.xy.modules.receive.dto;

/// <summary>
/// 活动UI显示通知
/// </summary>
class ActivityUIShowNotifyListener : BaseDtoListener
	{
		public ActivityUIShowNotifyListener ()
		{
		}
	
		protected override Type getDtoClass ()
		{
			return	typeof(ActivityUIShowNotify);
		}

		public override void process (object dto)
		{
			ActivityUIShowNotify notify = dto as ActivityUIShowNotify;
			
			if (notify.logicId != 1) {
				PlayerModel.Instance.setActivety (true);
			}
		}
	}
