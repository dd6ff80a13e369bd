/*
 * Result of an escort: a success flag and the ItemDto items that go with it.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.escort.dto
{
    /**
	 * 运镖结果DTO
	 */

    public class EscortResultDto : GeneralResponse
   {
	    public bool success;
	    public List<ItemDto> items;

	    public EscortResultDto()
	    {
        }
    }
}
