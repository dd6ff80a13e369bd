/*
 * Cross-server lobby state with stairId, local rank, join count, score and crossStatus. Reading
 * stair loads the Stair row from DataCache by stairId.
 */
using com.obrevel.xy.modules.cross.data;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.cross.dto
{
    /**
	 * 跨服大厅
	 */

    public class CrossLobby : GeneralResponse
   {
	    public int stairId;
	    public int localRank;
	    public int joinCount;
	    public int score;
	    public bool crossStatus;

	    private Stair _stair;

        public CrossLobby()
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
                // A null result is not stored, so the lookup repeats on later reads; changing
                // stairId after a hit keeps the old Stair.
                _stair = DataCache.getDtoByCls<Stair>(stairId);
			    return _stair;
		    }
		    set
		    {
			    _stair = value;
		    }
	    }
}}
