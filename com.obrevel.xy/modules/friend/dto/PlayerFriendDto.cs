/*
 * Response holding a player's friend relations as a list of FriendRelationDto.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.friend.dto
{

    public class PlayerFriendDto : GeneralResponse
   {
	    public List<FriendRelationDto> friendRelations;

	    public PlayerFriendDto()
	    {
        }
    }
}
