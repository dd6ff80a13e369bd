/*
 * Response listing the treasure entries a player holds, each pairing a pack item id with a
 * treasure id.
 */
using cn.gecko.player.data;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.treasure.dto
{
    public class PlayerTreasuresDto : GeneralResponse
    {
        #region property
        public List<PlayerTreasureDto> playerTreasures;//返回该玩家已获得的藏宝点列表
        #endregion

    }
}
