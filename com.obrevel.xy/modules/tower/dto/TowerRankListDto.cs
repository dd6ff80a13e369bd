/*
 * Response holding tower ranking rows; ranks is never initialized here, so it starts null.
 */
using System.Collections.Generic;
using cn.gecko.player.data;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.tower.dto
{
    /// <summary>
    /// Tower ranking list.
    /// </summary>
    public class TowerRankListDto : GeneralResponse
    {
        #region property
        public List<TowerRankDto> ranks;
        #endregion

    }
}
