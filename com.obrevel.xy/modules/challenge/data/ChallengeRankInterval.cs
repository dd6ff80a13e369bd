/*
 * Data row with a description, a maxRank value and an interval value.
 */
using System;

namespace com.obrevel.xy.modules.challenge.data
{

    public class ChallengeRankInterval
   {
	    public int id;
	    public String description;
	    public int maxRank;
	    public int interval;

	    public ChallengeRankInterval()
	    {
    }
    }
}
