/*
 * Notification that a player entered a scene, carrying a short scene descriptor and the player
 * summary.
 */
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.scene.dto
{
    /// <summary>
    /// 进入场景
    /// </summary>
    public class EnterSceneNotify
    {
        #region property
        public ShortSceneDto scene;

        public SimpleXYPlayerDto player;
        #endregion

    }
}
