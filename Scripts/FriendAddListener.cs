/*
 * Adds the pushed FriendRelationDto to FriendModel as a friend, passing the whole relation object.
 */
using System;
using com.obrevel.xy.modules.friend.dto;

internal class FriendAddListener : BaseDtoListener
	{
		public FriendAddListener ()
		{
		}
	
		protected override Type getDtoClass ()
		{
			return	typeof(FriendRelationDto);
		}
		
		public override void process (object dto)
		{
			FriendRelationDto notify = dto as FriendRelationDto;
			FriendModel.Instance.addFriend (notify);
		}	
	}
