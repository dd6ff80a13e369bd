/*
 * Notification that a player was kicked out of a scene, naming the scene and the player by their
 * short DTOs.
 */
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.scene.dto
{
    public class KickoutSceneNotify
    {
        #region property
        /// <summary>
        /// 所在的场景
        /// </summary>
        public ShortSceneDto scene;
        /// <summary>
        /// 被踢出场景的玩家
        /// </summary>
        public ShortXYPlayerDto player;
        #endregion
    }
}
