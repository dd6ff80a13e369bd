using com.obrevel.xy.modules.scene.data;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.scene.dto
{
    /// <summary>
    /// 寻路敌Npc客户端请求服务器后，服务器下发另该用户挪到下一个坐标
    /// </summary>
    public class PlanWalkPointNotify
    {
        #region property

        /// <summary>
        /// Players to be moved to x, y at moveSpeed.
        /// </summary>
        public List<int> playerId;
        /// <summary>
        /// 所在的场景
        /// </summary>
        public int sceneId;
        /// <summary>
        /// 移动速度
        /// </summary>
        public float moveSpeed;
        /// <summary>
        /// X坐标
        /// </summary>
        public float x;
        /// <summary>
        /// Y坐标
        /// </summary>
        public float y;
        #endregion
    }
}
