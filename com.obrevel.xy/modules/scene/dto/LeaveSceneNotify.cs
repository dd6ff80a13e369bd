using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.scene.dto
{
    /// <summary>
    /// 离开场景
    /// </summary>
    public class LeaveSceneNotify
    {
        #region property
        /// <summary>
        /// 所在的场景
        /// </summary>
        public ShortSceneDto scene;
        /// <summary>
        /// 离开场景的玩家
        /// </summary>
        public ShortXYPlayerDto player;
        #endregion
    }
}
