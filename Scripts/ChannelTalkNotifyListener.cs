/*
 * Relays ChannelTalk chat pushes to the static onChannelTalkNotifyReceive delegate and rejects
 * anything of another type.
 */
using System;
using com.obrevel.xy.modules.player.dto;

public class ChannelTalkNotifyListener : BaseDtoListener
	{
		public delegate void OnChannelTalkNotifyReceive (com.obrevel.xy.modules.player.dto.ChannelTalk dto);

		/// <summary>
		/// This static delegate is shared by all instances, and every handler combined into it runs
		/// for each talk message.
		/// </summary>
		public static OnChannelTalkNotifyReceive onChannelTalkNotifyReceive;

		public ChannelTalkNotifyListener ()
		{
		}

		protected override Type getDtoClass ()
		{
			return  typeof(com.obrevel.xy.modules.player.dto.ChannelTalk);
		}

		public override void process (object message)
		{
			if (! (message is com.obrevel.xy.modules.player.dto.ChannelTalk)) {
				// Logs the actual runtime type, or the text null when message is null, so that a
				// wrongly routed message can be identified.
				UnityEngine.Debug.LogError (string.Format ("message's type is {0}", message != null ? message.GetType ().ToString () : "null"));
				return;
			}

			com.obrevel.xy.modules.player.dto.ChannelTalk dto = message as com.obrevel.xy.modules.player.dto.ChannelTalk;
			
			if (onChannelTalkNotifyReceive != null) {
				onChannelTalkNotifyReceive (dto);
			}
		}
	}
