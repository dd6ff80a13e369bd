/*
 * Result action that carries the drawn ItemDto items.
 */
using System.Collections.Generic;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.game.dto
{

    public class DrawResult : GameVideoResult
   {
	    public List<ItemDto> items;

	    public DrawResult()
	    {
        }
    }
}
