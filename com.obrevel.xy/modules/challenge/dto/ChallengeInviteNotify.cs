/*
 * Tells a player who invited them, as a ShortXYPlayerDto, along with the remaining time.
 */
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.challenge.dto
{
    public class ChallengeInviteNotify
    {
        public ShortXYPlayerDto inviter;
        public int remainTime;
        public ChallengeInviteNotify()
	    {
	    }
    }
}
