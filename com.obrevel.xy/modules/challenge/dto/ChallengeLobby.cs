/*
 * Combines the hero rank, challenge info and challenge list responses with the top win streak and
 * the nickname that goes with it.
 */
using cn.gecko.broadcast;
using System;

namespace com.obrevel.xy.modules.challenge.dto
{
    public class ChallengeLobby : GeneralResponse
    {
        public ChallengeHeroRank heroRank;
        public ChallengeInfo challengeInfo;
        public ChallengeList challengeList;
        public int topWinStreak;
	    /**
	     * 最大连胜数量的玩家，用于公告
	     */

	    public String topWinStreakPlayerNickName;

	    public ChallengeLobby()
	    {
	    }
	}
}
