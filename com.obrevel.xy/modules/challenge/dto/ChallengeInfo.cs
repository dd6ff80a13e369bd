/*
 * Bundles a player's challenge state: counts, cool time, records, rank, reward status, streak,
 * fighting and an onOff flag. Reading rankAwards loads the RankAwards row from DataCache by
 * rankAwardsId.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;
using com.obrevel.xy.modules.rank.data;

namespace com.obrevel.xy.modules.challenge.dto
{
    public class ChallengeInfo : GeneralResponse
   {
	    /// <summary>
	    /// Values for status: UnReceiveable 0, Receiveable 1, Received 2.
	    /// </summary>
	    public const int PlayerRankStatus_UnReceiveable = 0;
	    public const int PlayerRankStatus_Receiveable = 1;
	    public const int PlayerRankStatus_Received = 2;
	    public int maxCount;
	    public int remainCount;
	    public int coolTime;
        public List<ChallengeRecordDto> recordDtos;
	    public int rank;
	    public int rankAwardsId;
	    public int status;
	    public int buyCount;
	    public int winStreak;
	    public int fighting;
	    public bool onOff;

	    private RankAwards _rankAwards;

	    public ChallengeInfo()
	    {
        }

	    public RankAwards rankAwards
	    {
		    get
		    {
			    if (_rankAwards != null)
			    {
				    return _rankAwards;
			    }
                // Nothing is cached when the lookup yields null, so every later read tries again
                // until a row is found or one is assigned.
                _rankAwards = DataCache.getDtoByCls<RankAwards>(rankAwardsId);
			    return _rankAwards;
		    }
		    set
		    {
			    _rankAwards = value;
		    }
	    }
}}
