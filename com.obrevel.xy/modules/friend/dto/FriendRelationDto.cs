/*
 * One friend relation: a short player DTO, a createTime stored as a long, and a short lineup DTO.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.friend.dto
{

    public class FriendRelationDto : GeneralResponse
   {
	    public ShortXYPlayerDto player;
	    public long createTime;
	    public ShortLineupDto shortLineupDto;

	    public FriendRelationDto()
	    {
        }
    }
}
