/*
 * Auto-battle result for the tower: the pet ids and compensation items awarded, and the tower
 * level number reached.
 */
using System.Collections.Generic;
using cn.gecko.player.data;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.tower.dto
{
    public class TowerAutoGameDto : GeneralResponse
    {
        #region property
        /// <summary>
        /// 宠物掉落
        /// </summary>

        public List<int> rewardPets;

        /// <summary>
        /// 补偿奖励
        /// </summary>
        public List<ItemDto> rewardItems;

        /// <summary>
        /// 第几关
        /// </summary>
        public int towerId;
        #endregion
    }
}
