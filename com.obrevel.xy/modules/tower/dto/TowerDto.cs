/*
 * Holds the player's tower state: remaining and bought challenge counts, the current level and its
 * difficulty, best progress, and the automatic-run status. towerState takes one of the three
 * TowerState_ values. The tower property maps towerId to its Tower config on first read and reuses
 * it afterward.
 */
using cn.gecko.player.data;
using cn.gecko.broadcast;
using System.Collections.Generic;
using com.obrevel.xy.modules.tower.data;

namespace com.obrevel.xy.modules.tower.dto
{
    /// <summary>
    /// 镇妖塔玩家信息
    /// </summary>
    public class TowerDto: GeneralResponse
    {
        #region const
        //类型-开始
        public const int TowerState_NONE = 0;
        //类型-正在自动挂机
        public const int TowerState_AUTOGAME = 1;
		//类型-自动挂机结束，等待玩家前往查看
        public const int TowerState_STOP = 2;
        #endregion
        #region property
        //剩余挑战次数
        public int remainCount;

        //当前关卡的难易
        public int difficultyType;

        //当前关卡
        public int towerId;

        //历史进度最大关卡数
        public List<int> historyTop;

        //剩余时间
        public int remainTime;

        //已经购买挑战次数
        public int boughtChallengeTime;

        //自动挑战状态
        public int towerState;

        //剩余秒数
        public int autoGameRemainms;

        /// <summary>
        /// Tower config for towerId, resolved lazily.
        /// </summary>
        private Tower _tower;

        public Tower tower
        {
            get
            {
                if (_tower != null)
                {
                    return _tower;
                }

                // If no Tower exists for towerId, null is returned and not kept, so the next read
                // looks again.
                _tower = DataCache.getDtoByCls<Tower>(towerId);
                return _tower;
            }
            // A value set here is returned even if it no longer matches towerId.
            set { _tower = value; }
        }
        #endregion
    }
}
