using com.obrevel.xy.modules.scene.data;
using cn.gecko.broadcast;
using cn.gecko.player.data;

namespace com.obrevel.xy.modules.scene.dto
{
    /// <summary>
    /// World boss status in a scene; status takes one of the SceneBossStatusEnum_ values.
    /// </summary>
    public class SceneBossDto: GeneralResponse
    {
        #region const
        //状态-未知
        public const int SceneBossStatusEnum_Unknown = 0;
        //状态-存活
        public const int SceneBossStatusEnum_Alive = 1;
        //状态-阵亡
        public const int SceneBossStatusEnum_Killed = 2;
        //状态-逃跑
        public const int SceneBossStatusEnum_Ranaway = 3;
        #endregion
        #region property
        /// <summary>
        /// 场景编号
        /// </summary>
        public int sceneId;

        /// <summary>
        /// 状态
        /// </summary>
        public int status;

        /// <summary>
        /// 刷新时间
        /// </summary>
        public long refreshTimeRemain;
        /// <summary>
        /// BossID
        /// </summary>
        public int sceneBossId;


        /// <summary>
        /// 击杀者Id
        /// </summary>
        public string killedById;

        /// <summary>
        /// 击杀者名字
        /// </summary>
        public string killedByName;

        /// <summary>
        /// 世界BOSS出生的时间
        /// </summary>
        public long bossRefreshTime;
        #endregion
    }
}
