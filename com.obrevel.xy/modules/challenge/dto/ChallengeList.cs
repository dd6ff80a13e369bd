/*
 * Response holding the list of challenge players as ChallengePlayerDto entries.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.challenge.dto
{
    public class ChallengeList : GeneralResponse
   {
	    public List<ChallengePlayerDto> playerDtos;

	    public ChallengeList()
	    {
        }
    }
}
