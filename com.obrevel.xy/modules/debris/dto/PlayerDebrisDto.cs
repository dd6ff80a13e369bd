/*
 * A player's debris state: lastPvpTimes and a list of debris strings.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.debris.dto
{

    public class PlayerDebrisDto : GeneralResponse
    {
	    public int lastPvpTimes;
        public List<string> debris;

        public PlayerDebrisDto()
	    {
        }
    }
}
