/*
 * Handles ActiveEventNotify pushes: subscribers to OnActiveEventChanged get the notify first, and
 * then the active-event UI model's current point is set from ActiveManager's point.
 */
using System;
using com.obrevel.xy.modules.active.dto;


/// <summary>
///  活跃事件进度推送协议
/// </summary>
public class ActiveEventNotifyListener : BaseDtoListener
	{
		public delegate void ActiveEventChanged (ActiveEventNotify notify_);

		public static event ActiveEventChanged OnActiveEventChanged;

		public ActiveEventNotifyListener ()
		{
		}

		protected override Type getDtoClass ()
		{
			return	typeof(ActiveEventNotify);
		}
		
		public override void process (object message)
		{
			ActiveEventNotify notify = message as ActiveEventNotify;
			// The null test is needed because raising an event that has no subscribers throws.
			if (OnActiveEventChanged != null) {
				OnActiveEventChanged (notify);
			}
			ActiveEventUIInfoModel.Instance.SetCurrPoint (ActiveManager.Instance.Point);
		}
	}
