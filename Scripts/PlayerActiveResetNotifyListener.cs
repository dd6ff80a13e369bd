/*
 * Raises the static onPlayerActiveReset delegate, with no arguments, whenever a
 * PlayerActiveResetNotify arrives. The message body is never read, and nothing happens when no
 * handler is set.
 */
using System;
using com.obrevel.xy.modules.active.dto;

//活跃重置通知推送
public class PlayerActiveResetNotifyListener : BaseDtoListener
	{
	public  delegate void OnPlayerActiveReset();

	public static OnPlayerActiveReset onPlayerActiveReset;

	public PlayerActiveResetNotifyListener ()
		{
		}

	protected override Type getDtoClass ()
		{
		return  typeof(PlayerActiveResetNotify);
		}

	public override void process (object message)
		{
		
		if (onPlayerActiveReset != null) {
			onPlayerActiveReset ();
		}
		
		}
	}
