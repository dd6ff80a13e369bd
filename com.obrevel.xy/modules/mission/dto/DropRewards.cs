/*
 * GeneralResponse that holds one list of ItemDto entries, in the field named descreaseArray.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.mission.dto
{
    public class DropRewards : GeneralResponse
    {

        public List<ItemDto> descreaseArray;

        public DropRewards()
        {
        }
    }
}
