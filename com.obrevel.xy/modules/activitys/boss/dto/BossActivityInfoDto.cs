/*
 * Extends GeneralResponse with boss, player and top-list data, a player count, the remaining time
 * and a status code, and defines four state constants numbered 0 to 3.
 */
using System.Collections.Generic;
using com.obrevel.xy.modules.scene.dto;

using cn.gecko.broadcast;
namespace com.obrevel.xy.modules.activitys.boss.dto
{
    public class BossActivityInfoDto : GeneralResponse
    {
        //关闭
        public const int BossActivityState_CLOSED = 0;

        //准备状态
        public const int BossActivityState_READY = 1;

        //活动进行中
        public const int BossActivityState_IN_PROGRESS = 2;
        //其他情况是指活动已结束

        public const int BossActivityState_END = 3;

        public BossInfoDto bossInfo;
        public PlayerBossActivityInfoDto playerInfo;
        public List<PlayerBossActivityInfoDto> topList;
        public int playerCount;
        public int remainTime;
        /// <summary>
        /// status is a plain int, and nothing here limits it to those four constants.
        /// </summary>
        public int status;
        
    }
}
