/*
 * Response carrying a list of player id strings for debris PvP.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.debris.dto
{

    public class DebrisPvpPlayersDto : GeneralResponse
   {
        public List<string> players; //ids

	    public DebrisPvpPlayersDto()
	    {
    }
    }
}
