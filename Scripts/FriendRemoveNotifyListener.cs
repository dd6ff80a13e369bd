/*
 * Removes a friend from FriendModel by the friendId carried in each FriendRemoveNotify; no other
 * field of the notify is read.
 */
using System;
using com.obrevel.xy.modules.friend.dto;

internal class FriendRemoveNotifyListener : BaseDtoListener
	{
		public FriendRemoveNotifyListener ()
		{
		}
	
		protected override Type getDtoClass ()
		{
			return	typeof(FriendRemoveNotify);
		}
		
		public override void process (object dto)
		{
			FriendRemoveNotify notify = dto as FriendRemoveNotify;
			FriendModel.Instance.removeFriend (notify.friendId);
		}	
	}
