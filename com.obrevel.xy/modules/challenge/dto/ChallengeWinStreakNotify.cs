/*
 * Notification that carries the current winStreak count as one integer.
 */
namespace com.obrevel.xy.modules.challenge.dto
{
    public class ChallengeWinStreakNotify
   {
	    public int winStreak;

	    public ChallengeWinStreakNotify()
	    {
        }
    }
}
