/*
 * Notification with the friendId, the amount of flowers and the friend's nickname.
 */
using System;

namespace com.obrevel.xy.modules.friend.dto
{

    public class DonateFlowerNotify
   {
	    public String friendId;
	    public int amount;
	    public String nickname;

	    public DonateFlowerNotify()
	    {
    }
    }
}
