/*
 * Notification carrying only the friendId of a removed friend.
 */
using System;

namespace com.obrevel.xy.modules.friend.dto
{

    public class FriendRemoveNotify
   {
	    public String friendId;

	    public FriendRemoveNotify()
	    {
    }
    }
}
