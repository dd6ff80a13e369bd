/*
 * Response holding the hero ranking as a list of ChallengePlayerDto entries, each with a player,
 * rank, protectTime and fighting.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.challenge.dto
{
    public class ChallengeHeroRank : GeneralResponse
    {
        public List<ChallengePlayerDto> heroRanks;

	    public ChallengeHeroRank()
	    {
        }
    }
}
