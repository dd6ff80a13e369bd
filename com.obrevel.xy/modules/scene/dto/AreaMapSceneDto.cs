using cn.gecko.player.data;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.scene.dto
{
    /// <summary>
    /// 区域场景
    /// </summary>
    public class AreaMapSceneDto : GeneralResponse
    {
        #region property
        /// <summary>
        /// 场景编号
        /// </summary>
        public int sceneId;

        /// <summary>
        /// 已探索
        /// </summary>
        public bool explored;
        #endregion
    }
}
