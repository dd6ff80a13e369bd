/*
 * Registers MountUpgradeNotify as this listener's DTO type; process leaves every model and view
 * unchanged when a message arrives.
 */
using System;
using com.obrevel.xy.modules.mount.dto;

public class MountUpgradeNotifyListener : BaseDtoListener
    {
		public MountUpgradeNotifyListener()
        {
        }

        protected override Type getDtoClass ()
        {
			return typeof(MountUpgradeNotify);
        }

        public override void process (object dto)
        {
        }
    }
