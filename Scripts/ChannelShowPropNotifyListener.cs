/*
 * Hands items that someone shows in chat to ChatController.HandlePropMessage, after checking their
 * type.
 */
using System;
using com.obrevel.xy.modules.player.dto;

/// <summary>
/// 聊天中有人展示道具
/// </summary>
public class ChannelShowPropNotifyListener : BaseDtoListener
	{
		public ChannelShowPropNotifyListener ()
		{
		}
		
		protected override Type getDtoClass ()
		{
			return typeof(ChannelShowProp);
		}
		
		public override void process (object message)
		{
			// Null also fails the is test, so it is logged here instead of reaching
			// ChatController.
			if (! (message is ChannelShowProp)) {
				UnityEngine.Debug.LogError ("! (message is ChannelShowProp ) ");
				return;
			}
			
			ChatController.Instance.HandlePropMessage(message as ChannelShowProp);
		}
	}
