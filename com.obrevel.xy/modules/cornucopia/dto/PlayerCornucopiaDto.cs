/*
 * Wraps the player's cornucopia body entries together with createPLayerTimes, a long value.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.cornucopia.dto
{

    public class PlayerCornucopiaDto : GeneralResponse
    {
	    public long createPLayerTimes;
        public List<PlayerCornucopiaBodyDto> bodyDto;

	    public PlayerCornucopiaDto()
	    {
        }
    }
}
