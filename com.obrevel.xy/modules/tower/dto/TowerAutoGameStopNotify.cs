/*
 * Notice that tower auto-battle stopped, carrying the level reached.
 */
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.tower.dto
{
    public class TowerAutoGameStopNotify
    {
        #region property
        /// <summary>
        /// 当前打到的关卡
        /// </summary>
        public int currLevel;
        #endregion
    }
}
