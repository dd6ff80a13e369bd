/*
 * Forwards broadcast ChannelMessage pushes to the handler held in the static
 * onChannelMessageNotifyReceive delegate, and logs and drops anything that is not a
 * ChannelMessage.
 */
using System;
using cn.gecko.broadcast;

public class ChannelMessageListener : BaseDtoListener
	{
		public delegate void OnChannelMessageNotifyReceive (ChannelMessage dto);

		/// <summary>
		/// This is a static delegate field, so every handler combined into it with += runs, in
		/// order, for each message.
		/// </summary>
		public static OnChannelMessageNotifyReceive onChannelMessageNotifyReceive;

		public ChannelMessageListener ()
		{
		}
		
		protected override Type getDtoClass ()
		{
			return typeof(cn.gecko.broadcast.ChannelMessage);
		}

		public override void process (object message)
		{
			ChannelMessage dto =  message as ChannelMessage;
			if (dto == null) {
				UnityEngine.Debug.LogError ("ChannelMessage is null");
				return;
			}

			
			if (onChannelMessageNotifyReceive != null) {
				onChannelMessageNotifyReceive (dto);
			}
		}
	}
