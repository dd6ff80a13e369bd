/*
 * One row of the cross score ranking: rank, player, score and stairId. Reading stair fetches the
 * Stair definition from DataCache by stairId and keeps it once found.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.cross.data;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.cross.dto
{

    public class CrossPlayerScoreRankDto : GeneralResponse
   {
	    public int rank;
	    public ShortXYPlayerDto playerDto;
	    public int stairId;
	    public int score;

	    private Stair _stair;

	    public CrossPlayerScoreRankDto()
	    {
        }

	    public Stair stair
	    {
		    get
		    {
			    if (_stair != null)
			    {
				    return _stair;
			    }
                // Only a non-null result is cached; assigning stair directly skips the lookup.
                _stair = DataCache.getDtoByCls<Stair>(stairId);
			    return _stair;
		    }
		    set
		    {
			    _stair = value;
		    }
	    }
}}
