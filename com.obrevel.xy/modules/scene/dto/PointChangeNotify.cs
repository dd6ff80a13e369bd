/*
 * Player position change notice: the new x and y, a shot id and the player id as a string.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.scene.dto
{
    /// <summary>
    /// 玩家位置改变通知
    /// </summary>
    public class PointChangeNotify
    {
        #region property
        public float x;
        public float y;
        public int shotId;
        public string playerId;//玩家id
        #endregion
    }
}
