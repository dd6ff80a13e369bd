/*
 * A player's escort state: fail-add rate, remaining escort and rob times, and the amount robbed.
 * Reading tools loads the EscortTools row from DataCache using toolIds.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.escort.data;

namespace com.obrevel.xy.modules.escort.dto
{

    public class EscortDto : GeneralResponse
    {
        /// <summary>
        /// Despite the plural name, toolIds is a single int and is the key for the tools lookup.
        /// </summary>
        public int toolIds;
        public int failAddRate;
        public int lastEscortTimes;
        public int lastRobTimes;
        public int beRobAmount;

	    private EscortTools _tools;

	    public EscortDto()
	    {
        }

	    public EscortTools tools
	    {
		    get
		    {
			    if (_tools != null)
			    {
				    return _tools;
			    }
                // A null result is not cached, so each read retries until a row is found or tools
                // is assigned.
                _tools = DataCache.getDtoByCls<EscortTools>(toolIds);
			    return _tools;
		    }
		    set
		    {
			    _tools = value;
		    }
	    }
}}
