/*
 * Sends the remaining, maximum and bought challenge counts as three plain integers.
 */
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.challenge.dto
{
    public class ChallengeCountNotify : GeneralResponse
   {
	    public int remainCount;
	    public int maxCount;
	    public int buyCount;

	    public ChallengeCountNotify()
	    {
	    }
	}
}
