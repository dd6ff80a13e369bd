/*
 * Push notice that carries only whether the world map transmit button should be shown.
 */
using cn.gecko.player.data;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.scene.dto
{
    /// <summary>
    /// 世界地图上传送按钮显示状态
    /// </summary>
    public class WorldMapShowTransmitNotify
    {
        #region property
        public bool showTransmit;
        #endregion
    }
}
