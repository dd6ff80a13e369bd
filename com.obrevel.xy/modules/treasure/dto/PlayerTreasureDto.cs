/*
 * Links a pack item's unique id string to a treasure id for one of the player's treasure spots.
 */
using cn.gecko.player.data;

namespace com.obrevel.xy.modules.treasure.dto
{
    public class PlayerTreasureDto
    {
        /// <summary>
        /// 位置Id
        /// </summary>
        public string packItemUniqueId;
        /// <summary>
        /// PlayerTreasure实体的id
        /// </summary>
        public int treasureId;
    }
}
