/*
 * Notification that lists the ItemDto items for a passed copy.
 */
using System.Collections.Generic;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.copy.dto
{
    public class CopyPassNotify
   {
	    public List<ItemDto> items;

	    public CopyPassNotify()
	    {
        }
    }
}
