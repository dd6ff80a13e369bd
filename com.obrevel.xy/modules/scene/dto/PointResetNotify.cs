namespace com.obrevel.xy.modules.scene.dto
{
    /// <summary>
    /// 游戏结束后，重置玩家的位置
    /// </summary>
    public class PointResetNotify
    {
        /// <summary>
        /// 长度为32
        /// </summary>
        public string playerId;

        /// <summary>
        /// 场景编号
        /// </summary>
        public int sceneId;

        /// <summary>
        /// X坐标
        /// </summary>
        public float x;

        /// <summary>
        /// Y坐标
        /// </summary>
        public float y;

        /// <summary>
        /// 移动速度 0:立即，改变后的速度
        /// </summary>
        public int moveSpeed;

    }

}
