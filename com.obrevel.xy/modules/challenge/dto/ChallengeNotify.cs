/*
 * Notification that carries a single rank value for the challenge module.
 */
namespace com.obrevel.xy.modules.challenge.dto
{
    public class ChallengeNotify
   {
	    public int rank;

	    public ChallengeNotify()
	    {
    }
    }
}
