/*
 * Notification that carries a single onOff flag for the challenge streak.
 */
namespace com.obrevel.xy.modules.challenge.dto
{

    public class ChallengeStreakNotify
    {
        public bool onOff;
        public ChallengeStreakNotify()
	    {
	    }
    }
}
