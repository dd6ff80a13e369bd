using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.scene.dto
{
    /// <summary>
    /// NPC出现
    /// </summary>
    public class NpcAppearNotify
    {
        #region property
        /// <summary>
        /// 所在的场景
        /// </summary>
        public int sceneId;

        /// <summary>
        /// NPC出现
        /// </summary>
        public NpcStateDto npcState;
        #endregion
    }
}
