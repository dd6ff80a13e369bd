/*
 * Treasure result response carrying a single int code for the kind of content revealed.
 */
using cn.gecko.player.data;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto;


namespace com.obrevel.xy.modules.treasure.dto
{
    public class TreasureResultDto : GeneralResponse
    {
        #region property
        /// <summary>
        /// 石头开出的内容类型/翻牌看到的内容类型
        /// </summary>
        public int type;
        #endregion

    }
}
