/*
 * Binds the MountExpNotify type to a listener whose process method takes no action on the message.
 */
using System;
using com.obrevel.xy.modules.mount.dto;

public class MountExpNotifyListener : BaseDtoListener
	{
		
		public MountExpNotifyListener ()
		{
		}
		
		protected override Type getDtoClass ()
		{
			return typeof(MountExpNotify);
		}
		
		public override void process (object dto)
		{

		}
		
	}
