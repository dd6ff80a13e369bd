/*
 * Tells a player who sent a PvP invite, as a ShortXYPlayerDto, and the remaining time.
 */
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.challenge.dto
{
    public class PvpInviteNotify
    {
        public ShortXYPlayerDto inviter;
        public int remainTime;
        public PvpInviteNotify()
	    {
	    }
    }
}
