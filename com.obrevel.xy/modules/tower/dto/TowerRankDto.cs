/*
 * One tower ranking row: the player's short profile, combat power, top value and rank.
 */
using cn.gecko.player.data;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.tower.dto
{
    /// <summary>
    /// One ranking row.
    /// </summary>
    public class TowerRankDto: GeneralResponse
    {
        #region property
        public ShortXYPlayerDto playerDto;
        public int combatPower;
        public int top;
        public int rank;
        #endregion

    }
}
