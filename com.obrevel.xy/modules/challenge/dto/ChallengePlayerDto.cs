/*
 * One entry in the challenge lists and hero ranking: a short player DTO with its rank, protectTime
 * and fighting values.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.challenge.dto
{

    public class ChallengePlayerDto : GeneralResponse
   {
	    public ShortXYPlayerDto player;
	    public int rank;
	    public int protectTime;
	    public int fighting;

	    public ChallengePlayerDto()
	    {
        }
	}
}
