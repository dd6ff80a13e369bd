using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.scene.dto
{
    /// <summary>
    /// NPC消失
    /// </summary>
    public class NpcDisappearNotify
    {
        #region property
        /// <summary>
        /// 所在的场景
        /// </summary>
        public int sceneId;

        /// <summary>
        /// NPC编号
        /// </summary>
        public int npcId;

        #endregion
    }
}
