/*
 * Hands pets that someone shows in chat to ChatController.HandlePetMessage.
 */
using System;
using com.obrevel.xy.modules.player.dto;

/// <summary>
/// 聊天中有人展示宠物
/// </summary>
public class ChannelShowPetNotifyListener : BaseDtoListener
	{
		public ChannelShowPetNotifyListener ()
		{
		}
		
		protected override Type getDtoClass ()
		{
			return  typeof(ChannelShowPet);
		}
		
		public override void process (object message)
		{
			// A null or differently typed message fails this test, is logged, and is dropped.
			if (! (message is ChannelShowPet)) {
				UnityEngine.Debug.LogError ("! (message is ChannelShowPet ) ");
				return;
			}
			
			ChatController.Instance.HandlePetMessage(message as ChannelShowPet);
		}
	}
