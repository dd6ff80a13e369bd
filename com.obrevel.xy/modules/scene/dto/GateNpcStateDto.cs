/*
 * Gate NPC state: the base NpcStateDto fields plus a queue of seat player entries.
 */
using System.Collections.Generic;
using com.obrevel.xy.modules.guild.dto;
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.scene.dto
{
    public class GateNpcStateDto: NpcStateDto
    {

        #region property
        public List<SeatPlayerInfoDto> queue;
        #endregion

    }
}
