/*
 * Passes equipment that someone shows in chat to ChatController.HandleEquipmentMessage, after
 * checking the message type.
 */
using System;
using com.obrevel.xy.modules.player.dto;

/// <summary>
/// 聊天中有人展示装备
/// </summary>
public class ChannelShowEquipmentNotifyListener : BaseDtoListener
	{
		public ChannelShowEquipmentNotifyListener ()
		{
		}

		protected override Type getDtoClass ()
		{
			return  typeof(com.obrevel.xy.modules.player.dto.ChannelShowEquipment);
		}

		public override void process (object message)
		{
			
			// The is test also fails for null, so null and wrongly typed messages are both logged
			// and never reach ChatController.
			if (! (message is ChannelShowEquipment)) {
				UnityEngine.Debug.LogError ("! (message is ChannelShowEquipment ) ");
				return;
			}

			ChatController.Instance.HandleEquipmentMessage (message as ChannelShowEquipment);
		}
	}
